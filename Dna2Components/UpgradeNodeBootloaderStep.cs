using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using FirmwareUpgrade;
using FirmwareUpgrade.CpuDefinitions;
using FirmwareUpgrade.FirmwareLoader;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System.IO;

namespace Dna2Components
{
    /// <summary>
    /// Step to upgrade the bootloader on a specific node
    /// </summary>
    public class UpgradeNodeBootloaderStep : IStep
    {
        /// <summary>
        /// The step description
        /// </summary>
        public const string StepDescription = "Upgrade the bootloader on the specified node";

        private readonly NodeIds _nodeId;
        private readonly string _firmwareFilePath;
        private readonly double _bootloaderVersion;
        private readonly string _ipAddress;
        private readonly int _portNumber;
        private readonly bool _useKomodo;
        private Loader _fwLoader;
        private bool _simulation;
        private CancellationTokenSource _cancellationToken;

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="nodeId">the node to upgrade</param>
        /// <param name="firmwareFilePath">path to the bootloader image file</param>
        /// <param name="bootloaderVersion">the released bootloader version</param>
        /// <param name="ipAddress">ip address of the instrument</param>
        /// <param name="portNumber">port of the instrument</param>
        /// <param name="simulation">simulation mode</param>
        /// <param name="useKomodo">use the Komodo connection</param>
        public UpgradeNodeBootloaderStep(NodeIds nodeId, string firmwareFilePath, double bootloaderVersion, string ipAddress, int portNumber, bool simulation, bool useKomodo)
        {
            _nodeId = nodeId;
            _firmwareFilePath = firmwareFilePath;
            _bootloaderVersion = bootloaderVersion;
            _ipAddress = ipAddress;
            _portNumber = portNumber;
            _useKomodo = useKomodo;
            _simulation = simulation;
        }

        /// <summary>
        /// Runs the step.
        /// </summary>
        public async Task Execute()
        {
            if (_simulation)
            {
                return;
            }
            // The dialog is created before connecting so the background tasks below can update and
            // close it while ShowDialog blocks this thread.
            var countDownDialog = new FirmwareUpdateProgressDialog(_nodeId.ToString());
            DeviceInfo deviceInfo;
            var connection = new Connection();

            if (_useKomodo)
            {
                connection.ConnectionType = InstrumentConnections.CanBus;
            }
            else
            {
                connection.IP = _ipAddress;
                connection.Port = _portNumber.ToString();
                connection.ConnectionType = InstrumentConnections.Ethernet;
            }

            // Directory.GetCurrentDirectory() ties the loader's working folder to wherever the
            // process was started, not to the firmware file path.
            _fwLoader = new Loader(new STM32F415(), connection, _portNumber, 0x48474645, Directory.GetCurrentDirectory(), false);  //0x48474645 = HGFE
            // Initialize is awaited so DeviceInfo is populated before the search below; no upgrade
            // is started here.
            await _fwLoader.Initialize();   // call this just to get a list of devices

            var vectorDeviceInfo = _fwLoader.DeviceInfo;

            deviceInfo = new DeviceInfo { NodeId = NodeIds.Undefined };
            var index = 0;
            // Stops at the first entry whose NodeId matches; index only advances on a miss, so the
            // match is never overwritten. An empty device list leaves deviceInfo as Undefined.
            while ((deviceInfo.NodeId == NodeIds.Undefined) && (index < vectorDeviceInfo.Count))
            {
                if (vectorDeviceInfo[index].NodeId == _nodeId)
                {
                    deviceInfo = vectorDeviceInfo[index];
                }
                else
                {
                    index++;
                }
            }

            // The connection is closed before throwing because nothing later in this method runs
            // on this path.
            if (deviceInfo.NodeId == NodeIds.Undefined) 
            {
                // This node is not connected to the system, don't go any further
                _fwLoader.Disconnect();
                _fwLoader.ClientDispose();
                throw new StepFailedException(StepDescription, "Node " + _nodeId + " was not found.");
            }

            var needUpdate = await _fwLoader.RequiresUpgrade(_nodeId, _bootloaderVersion);  // only if the bootloader is out of date

            // update the meter if necessary
            var fileHandlerTemp = new FileHashesAccess();
            // The version comes from the folder that holds the image file, not from the file
            // itself, so a bare file name with no folder part gives GetDirectoryName an empty
            // directory.
            var newFwVersion = fileHandlerTemp.GetFwVersion(Path.GetDirectoryName(_firmwareFilePath));

            // A fresh source per run; the final cancellation check reads this same token after the
            // dialog closes.
            _cancellationToken = new CancellationTokenSource();

            // The progress loop exits when the upload completes, fails or is cancelled, and does
            // nothing when no update is needed.
            var p1 = Task.Run(async () =>
            {
                var dialogCounting = false;
                if (needUpdate)
                {
                    // Upgrade
                    while (!_fwLoader.UploadComplete && !_fwLoader.HasFailed && !_cancellationToken.Token.IsCancellationRequested)
                    {
                        countDownDialog.SetStatus(_fwLoader.StatusMessage);
                        countDownDialog.SetPercentage((int) _fwLoader.Percentage);

                        if (_fwLoader.HasPercentage)
                        {
                            if (_fwLoader.Percentage == 0)
                            {
                                _fwLoader.Percentage = 1; // Not sure why, but firmware upgrade has to have some positive % to finish up.
                            }
                            countDownDialog.SetPercentage((int)_fwLoader.Percentage);
                            // Throttles updates to about ten per second; the other branches have
                            // no delay, so the loop spins while the loader is opening.
                            Task.Delay(100).Wait();
                        }
                        else if (_fwLoader.IsOpening)
                        {
                            if (!dialogCounting)
                            {
                                dialogCounting = true;
                            }
                        }
                        else if (_fwLoader.HasFailed)
                        {
                            // The loop condition already excludes HasFailed, so this branch is
                            // reached only if the flag changes between the check and here.
                            MessageBox.Show(@"Upgrading firmware on node " + _nodeId + @" failed", @"Firmware Update Failed", MessageBoxButtons.OK);
                        }
                    }
                }
            });

            // The upgrade runs concurrently with the progress loop once the dialog is shown; the
            // dialog closes on its own thread only when this task ends, which releases ShowDialog.
            // An exception of the upgrade closes it too, and fails the step after it.
            Exception failure = null;
            countDownDialog.Shown += (sender, e) => Task.Run(async () =>
            {
                // firmware update status dialog
                if (needUpdate) // Upgrade
                {
                    //Need to tell the firmware uprgade the latest firmware version.
                    await _fwLoader.FirmwareUpgrade(deviceInfo, _firmwareFilePath, _cancellationToken.Token, newFwVersion);

                    countDownDialog.SetStatus(_fwLoader.StatusMessage);
                    // The reset runs after FirmwareUpgrade returns, whether it succeeded, failed
                    // or was cancelled.
                    _fwLoader.ResetOneNode(_nodeId);
                }
                else
                {
                    countDownDialog.SetStatus(@"Bootloader already up to date.");
                }
                // Both outcomes keep the final status visible for five seconds before closing.
                Thread.Sleep(5000);  // show the firmware update status message dialog for another 5 seconds
            }).ContinueWith(upgrade =>
            {
                failure = upgrade.Exception?.GetBaseException();
                if (failure != null)
                    _cancellationToken.Cancel();
                countDownDialog.BeginInvoke((Action)countDownDialog.Close);
            });

            // wait for the status dialog to close
            countDownDialog.ShowDialog();
            // Closed by the user before the upload ended: the upgrade stops at its next chunk.
            if (needUpdate && !_fwLoader.UploadComplete && !_fwLoader.HasFailed)
                _cancellationToken.Cancel();

            // Disconnect happens only after the dialog closes, so the upgrade has ended, or has been
            // told above to stop, when the link is torn down.
            _fwLoader.Disconnect();
            _fwLoader.ClientDispose();

            if (failure != null)
            {
                throw new StepFailedException(StepDescription, "Upgrading of node " + _nodeId + " failed: " + failure.Message);
            }

            // Failure is checked before cancellation, so a run that both failed and was cancelled
            // reports failure.
            if (_fwLoader.HasFailed)
            {
                throw new StepFailedException(StepDescription, "Upgrading of node " + _nodeId + " failed");
            }
            if (_cancellationToken.Token.IsCancellationRequested)
            {
                throw new StepFailedException(StepDescription, "Upgrading of node " + _nodeId + " was cancelled");
            }
        }
    }
}
