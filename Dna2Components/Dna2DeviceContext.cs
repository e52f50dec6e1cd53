/*
 * Connects to and disconnects from a DNA2 controller through the shared Dna2 object. Open can
 * first let the user pick the interface in a dialog. It then loops: each attempt builds a new
 * client with API and log callbacks, picks the transport and connects. After a failed attempt it
 * tears everything down and asks whether to retry. Once connected it runs device discovery. Close
 * repeats the teardown used after a failed attempt, so in non-simulation mode it relies on the
 * client and callbacks that Open created.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace Dna2Components
{
    public class Dna2DeviceContext : IDeviceContext
    {
        /// <summary>
        /// Time in milliseconds passed to DiscoverDevices.
        /// </summary>
        private const uint _discoveryDurationMs = 200;

        private Dna2 _dna2;
        private string _configurationFile;
        private Dna2Interfaces _dna2Interface;
        private NetParams _netParams;
        private KomodoParams _komodoParams;
        private SerialParams _serialParams;
        private bool _enableManualSelection;
        private bool _simulation;
        private int _maxRetries = 6;

        public Dna2DeviceContext(Dna2 dna2,
                                 string configurationFile,
                                 Dna2Interfaces dna2Interface, 
                                 NetParams netParams,
            				     KomodoParams komodoParams,
                                 SerialParams serialParams,
                                 bool enableManualSelection,
                                 bool simulation)
        {
            _dna2 = dna2;
            _configurationFile = configurationFile;
            _dna2Interface = dna2Interface;
            _netParams = netParams;
            _komodoParams = komodoParams;
            _serialParams = serialParams;
            _enableManualSelection = enableManualSelection;
            _simulation = simulation;
        }

        /// <summary>
        /// In simulation nothing is connected and no devices are discovered.
        /// </summary>
        public async Task Open()
        {
            if (!_simulation)
            {
                // The dialog replaces the interface, serial port, IP address and port given to the
                // constructor. Komodo settings are not touched. Cancelling throws before any
                // client is created.
                if (_enableManualSelection)
                {
                    FormInterfaceSelection formInterfaceSelection = new FormInterfaceSelection();
                    DialogResult dialogResult = formInterfaceSelection.ShowDialog();

                    if (dialogResult != DialogResult.OK)
                        throw new StepFailedException("DNA2 Connection", "Connection to DNA2 cancelled.");
                
                    _dna2Interface = formInterfaceSelection.SelectedInterface;
                    _serialParams.SerialPort = formInterfaceSelection.SerialInterface;
                    _netParams.IpAddress = formInterfaceSelection.NetworkIpAddress;
                    _netParams.Port = formInterfaceSelection.NetworkPort;
                }

                bool success = false;
                bool retry = true;
                while (!success && retry)
                {
                    // Each attempt replaces the client in the shared Dna2 object with a new one
                    // built from the configuration file.
                    _dna2.Client = new Dna2Client(_configurationFile);
                    _dna2.Callback = new Dna2DLib.ApiCallback();
                    _dna2.Callback.disownMemory();
                    _dna2.Client.SetCallbackApi(_dna2.Callback);

                    _dna2.LogCallback = new Dna2DLib.LogCallback();
                    _dna2.LogCallback.disownMemory();
                    _dna2.Client.SetCallbackLog(_dna2.LogCallback);

                    // Logging is synchronous at Trace level for both verbosity settings.
                    _dna2.Client.SetLogType(LogTypes.Sync);
                    _dna2.Client.SetDebugVerbosity(LogLevel.Trace, LogLevel.Trace);
                
                    switch (_dna2Interface)
                    {
                        case Dna2Interfaces.Komodo:
                            // An empty or null CanSerial uses the overload without a serial
                            // number; otherwise that specific adapter is requested.
                            if (string.IsNullOrEmpty(_komodoParams.CanSerial))
                                _dna2.Client.UseCanKomodo(_komodoParams.CanBitrate, _komodoParams.CanChannel);
                            else
                                _dna2.Client.UseCanKomodo(_komodoParams.CanSerial, _komodoParams.CanBitrate, _komodoParams.CanChannel);
                            break;
                        case Dna2Interfaces.Network:
                            _dna2.Client.UseNet(_netParams.IpAddress, _netParams.Port);
                            break;
                        case Dna2Interfaces.Rs232:
                            _dna2.Client.UseRs232(_serialParams.SerialPort, _serialParams.Baudrate);
                            break;
                        case Dna2Interfaces.Rs232Async:
                            _dna2.Client.UseRs232Async(_serialParams.SerialPort, _serialParams.Baudrate);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    success = _dna2.Client.Connect();

                    // Teardown order: dispose both callbacks, detach them from the client,
                    // disconnect, wait one second, then dispose the client. Close uses the same
                    // order.
                    if (!success)
                    {
                        _dna2.Callback.Dispose();
                        _dna2.LogCallback.Dispose();
                        _dna2.Client.DelCallbackApi();
                        _dna2.Client.DelCallbackLog();
                        _dna2.Client.Disconnect();

                        System.Threading.Thread.Sleep(1000);

                        _dna2.Client.DisposeClient();
                        _dna2.Client.Dispose();

                        // Yes goes round the loop again with a fresh client; No ends the loop and
                        // leads to the exception below.
                        DialogResult response = MessageBox.Show("Unable to connect to instrument.  Do you want to retry?", "Unable to connect", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (response == DialogResult.Yes)
                        {
                            retry = true;
                        }
                        else
                        {
                            retry = false;
                        }

                        // This five-second pause happens whether or not the user retries. Like the
                        // other sleeps before the first await, it blocks the thread that called
                        // Open.
                        System.Threading.Thread.Sleep(5000);
                    }
                }

                // Only reached after the user declined a retry.
                if (!success)
                {
                    throw new SystemException("Dna2 controller connection failed.");
                }

                // Discovery runs on a worker thread so awaiting it does not block the caller
                // during the scan. The dialogs above leave a WinForms context on a thread that
                // pumps no messages, so the rest of Open must not be posted back to it.
                bool discoveryDone = await Task.Run(() => _dna2.Client.DiscoverDevices(_discoveryDurationMs)).ConfigureAwait(false);

                // Discovery reporting false is treated as a failed Open.
                if(!discoveryDone)
                {
                    throw new SystemException("Dna2 discovery failed.");
                }
            }
        }

        /// <summary>
        /// Closes the client that Open connected; in simulation Open connected nothing, so there
        /// is nothing to close.
        /// </summary>
        public Task Close()
        {
            // In simulation this returns a completed task.
            if (_simulation)
                return Task.FromResult(0);

            // Close up the client
            _dna2.Callback.Dispose();
            _dna2.LogCallback.Dispose();
            _dna2.Client.DelCallbackApi();
            _dna2.Client.DelCallbackLog();
            _dna2.Client.Disconnect();

            System.Threading.Thread.Sleep(1000);

            _dna2.Client.DisposeClient();
            _dna2.Client.Dispose();

            // All work, including the one-second pause, runs synchronously, so the returned task
            // is already complete.
            return Task.FromResult(0);
        }
    }
}
