/*
 * Flashes new firmware onto one chosen node of the instrument, and exports a factory whose
 * prototype holds the step's settings and saves them as XML. Outside simulation, Execute connects
 * over CAN bus or Ethernet, initializes a Loader, and looks the node up in the loader's device
 * list. A missing node closes the loader and, if so configured, fails the step. A found node is
 * upgraded behind a modal progress dialog. Two tasks share the loader and one cancellation token
 * source with the dialog's thread, and after the dialog closes the loader is released before the
 * result is judged.
 */
using FirmwareUpgrade;
using FirmwareUpgrade.CpuDefinitions;
using FirmwareUpgrade.FirmwareLoader;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Dna2Components
{
    public class UpgradeNodeFirmwareStep : IStep
    {
        public const string StepDescription = "Upgrade the firmware on the specified node";

        private readonly NodeIds _nodeId;
        private readonly bool _failOnNodeNotPresent;
        private readonly string _firmwareFilePath;
        private readonly string _ipAddress;
        private readonly int _portNumber;
        private readonly bool _useKomodo;

        /// <summary>
        /// Created anew by each Execute and shared by the polling task, the upgrade task and the
        /// code after ShowDialog, which reads its UploadComplete and HasFailed flags.
        /// </summary>
        private Loader _fwLoader;
        private bool _simulation;
        /// <summary>
        /// Created only in the found-node branch; the polling task, the upgrade and the final
        /// checks all use this one source, so one Cancel reaches every party.
        /// </summary>
        private CancellationTokenSource _cancellationToken;

        public UpgradeNodeFirmwareStep(NodeIds nodeId, bool failOnNodeNotPresent, string firmwareFilePath, string ipAddress,
            int portNumber, bool useKomodo, bool simulation)
        {
            _nodeId = nodeId;
            _failOnNodeNotPresent = failOnNodeNotPresent;
            _firmwareFilePath = firmwareFilePath;
            _ipAddress = ipAddress;
            _portNumber = portNumber;
            _useKomodo = useKomodo;
            _simulation = simulation;
        }

        /// <summary>
        /// Completes without error in simulation, and also when the node is missing and
        /// _failOnNodeNotPresent is false; in both cases nothing is flashed.
        /// </summary>
        public async Task Execute()
        {
            if (_simulation)
                return;

            FirmwareUpdateProgressDialog countDownDialog = new FirmwareUpdateProgressDialog(_nodeId.ToString());
            
            // Open connection to specified IP address and port on Dna 

            // Check if nodeId has firmware and if so find fw loader version of it
            
            Connection conn = new Connection();
            
            // On CAN bus the IP and Port of the connection stay unset, yet _portNumber is still
            // handed to the Loader below.
            if (_useKomodo)
            {
                conn.ConnectionType = InstrumentConnections.CanBus;
            }
            else
            {
                conn.IP = _ipAddress;
                conn.Port = _portNumber.ToString("");
                conn.ConnectionType = InstrumentConnections.Ethernet;
            }

            _fwLoader = new Loader(new STM32F415(), conn, _portNumber, 0x48474645, Directory.GetCurrentDirectory(), false);

            await _fwLoader.Initialize();
            
            VectorDeviceInfo nodes = _fwLoader.DeviceInfo;

            DeviceInfo deviceInfo = new DeviceInfo();
            deviceInfo.NodeId = NodeIds.Undefined;

            int i = 0;
            // The search stops at the first entry whose NodeId matches, because copying it into
            // deviceInfo ends the loop. NodeIds.Undefined stands for "not found", and an empty
            // device list leaves it that way.
            while (deviceInfo.NodeId == NodeIds.Undefined && i < nodes.Count)
            {
                // perform the check on each item of the list
                if (nodes[i].NodeId == _nodeId)
                {
                    deviceInfo = nodes[i];
                }
                else
                {
                    i++;
                }
            }

            
            // The loader is closed here because the found-node branch is the only other place that
            // closes it, after its dialog.
            if (deviceInfo.NodeId == NodeIds.Undefined)
            {
                _fwLoader.Disconnect();
                _fwLoader.ClientDispose();
                // Abort if _failOnNodeNotPresent
                if (_failOnNodeNotPresent)
                {
                    throw new StepFailedException(StepDescription, "Node " + _nodeId + " was not found.");
                }
            }
            else
            {
                FirmwareUpgrade.FirmwareLoader.FileHashesAccess fileHashes = new FirmwareUpgrade.FirmwareLoader.FileHashesAccess();
                // The version is looked up for the directory holding the image file, not for the
                // file itself, and is passed on to FirmwareUpgrade.
                string newFwVersion = fileHashes.GetFwVersion(Path.GetDirectoryName(_firmwareFilePath));

                // a task that monitors the progress of the upgrade
                async Task MonitorUpdate()
                {
                    // Polls until the upload ends, the loader fails or the token is cancelled; a
                    // failure of the upgrade task cancels the token, so this loop also ends then.
                    while (!_fwLoader.UploadComplete && !_fwLoader.HasFailed &&
                           !_cancellationToken.Token.IsCancellationRequested)
                    {
                        countDownDialog.SetStatus(_fwLoader.StatusMessage);
                        countDownDialog.SetPercentage((int)_fwLoader.Percentage);

                        if (_fwLoader.HasPercentage)
                        {
                            // Fix the situation where we have percentage, but
                            // it is still zero.
                            if (_fwLoader.Percentage == 0)
                                _fwLoader.Percentage = 1.0;
                            // Only this branch pauses; while the loader is opening or has no
                            // percentage yet, the loop repeats at once. Wait blocks this pool
                            // thread rather than yielding it.
                            Task.Delay(100).Wait();
                            continue;
                        }

                        if (_fwLoader.IsOpening)
                        {
                            continue;
                        }

                        if (_fwLoader.HasFailed)
                        {
                            MessageBox.Show(
                                "Upgrading firmware on node " + _nodeId + " failed",
                                "Firmware Update Failed", MessageBoxButtons.OK);
                        }
                    }
                }

                // The source must exist before MonitorUpdate starts, since its loop condition
                // reads the token on the very first pass.
                _cancellationToken = new CancellationTokenSource();
                // Begin monitoring the progress
                Task.Run(MonitorUpdate);
                // Runs on a pool thread once the dialog is shown. It calls the dialog directly, then
                // closes it on the dialog's thread after a 5 s pause following the node reset, which
                // ends ShowDialog below. An exception of the upgrade (no image map, an image outside
                // the working area) closes it too, and fails the step after it.
                Exception failure = null;
                async Task Update()
                {
                    await _fwLoader.FirmwareUpgrade(deviceInfo, _firmwareFilePath, _cancellationToken.Token, newFwVersion);
                    countDownDialog.SetStatus(_fwLoader.StatusMessage);
                    _fwLoader.ResetOneNode(_nodeId);
                    System.Threading.Thread.Sleep(5000);
                }

                // Starting the upgrade from Shown means the dialog's window handle exists when
                // BeginInvoke is later called on it. ContinueWith runs whether Update finished or
                // faulted.
                countDownDialog.Shown += (sender, e) => Task.Run(Update).ContinueWith(upgrade =>
                {
                    // GetBaseException unwraps the task's AggregateException so the step failure
                    // carries the inner exception's message; cancelling also stops MonitorUpdate.
                    failure = upgrade.Exception?.GetBaseException();
                    if (failure != null)
                        _cancellationToken.Cancel();
                    // The continuation runs on a pool thread, so Close is posted to the dialog's
                    // thread instead of being called directly.
                    countDownDialog.BeginInvoke((Action)countDownDialog.Close);
                });

                // Blocks until the dialog closes, whether the upgrade task or the user closes it.
                countDownDialog.ShowDialog();
                // Closed by the user before the upload ended: the upgrade stops at its next chunk.
                if (!_fwLoader.UploadComplete && !_fwLoader.HasFailed)
                    _cancellationToken.Cancel();
                
                // The loader is released before any of the checks below can throw, so every
                // outcome past the dialog disconnects.
                _fwLoader.Disconnect();
                _fwLoader.ClientDispose();
                // Order matters: a failure also cancels the token, so testing cancellation first
                // would report a failed upgrade as cancelled.
                if (failure != null)
                {
                    throw new StepFailedException(StepDescription, "Upgrading of node " + _nodeId + " failed: " + failure.Message);
                }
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

    /// <summary>
    /// MEF discovers the factory through this export as an IStepFactory.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class UpgradeNodeFirmwareStepFactory : IStepFactory
    {
        /// <summary>
        /// Holds the step's settings as public read/write properties so XmlSerializer can save and
        /// restore them; the DisplayName attributes label them when edited.
        /// </summary>
        public class UpgradeNodeFirmwareStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Step is to be run as a simulation
            /// </summary>
            [StepInterfaces.Attributes.SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [System.ComponentModel.DisplayName("The node to be upgraded")]
            public NodeIds NodeId { get; set; }

            [System.ComponentModel.DisplayName("Fail on node not present")]
            public bool FailOnNodeNotPresent { get; set; }

            [System.ComponentModel.DisplayName("Path to the firmware image file")]
            public string FirmwareFilePath { get; set; }

            [System.ComponentModel.DisplayName("Instrument IP Address")]
            public string IpAddress { get; set; }

            [System.ComponentModel.DisplayName("Instrument Port Number")]
            public int PortNumber { get; set; }

            [System.ComponentModel.DisplayName("Use Komodo")]
            public bool UseKomodo { get; set; }

            public override string ToString()
            {
                return UpgradeNodeFirmwareStep.StepDescription;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor. The firmware path default
            /// is relative, so it resolves against the current directory.
            /// </summary>
            public UpgradeNodeFirmwareStepPrototype()
            {
                NodeId = NodeIds.InstrumentMaster;
                FailOnNodeNotPresent = true;
                FirmwareFilePath = Path.Combine("..", "..", "Firmware");
                IpAddress = "10.3.98.22";
                PortNumber = 8888;
                UseKomodo = false;
            }

            /// <summary>
            /// Copies the current property values into a new step, so later edits to the prototype
            /// do not change it.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var retVal = new UpgradeNodeFirmwareStep(NodeId, FailOnNodeNotPresent,
                    FirmwareFilePath, IpAddress, PortNumber, UseKomodo, Simulation);
                return retVal;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xs = new XmlSerializer(typeof(UpgradeNodeFirmwareStepPrototype));
                xs.Serialize(dataStream, this);
            }
        }
        public string Description
        {
            get
            {
                return UpgradeNodeFirmwareStep.StepDescription;
            }
        }

        public IStepPrototype CreateNew()
        {
            return new UpgradeNodeFirmwareStepPrototype();
        }

        /// <summary>
        /// Reads back what Serialize writes; elements missing from the XML leave the constructor's
        /// defaults in place.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xs = new XmlSerializer(typeof(UpgradeNodeFirmwareStepPrototype));
            UpgradeNodeFirmwareStepPrototype retVal = xs.Deserialize(dataStream) as UpgradeNodeFirmwareStepPrototype;
            return retVal;
        }
    }
}
