/*
 * Drives a pressure controller over a serial port with newline-terminated text commands, pausing a
 * fixed time after each one. Initalize selects and connects the port, then queries the identity to
 * set the device name. After that, the mode, setpoint, burst-detect and read calls send commands
 * or queries and parse the replies, treating a reply that starts with 'E' as an error.
 * SetPointWaitForStable stores a cancellation source with a timeout, which Disconnect cancels
 * before venting and disposing the port. When IsSimulated is set, several methods return at once
 * with fixed values.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Dna2DLib;
using NLog;

namespace Dna2Components.DiagnosticDevices
{
    public class Mensor
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public enum IdCmd { Id = 0 }
        public enum Modes { Undefined = 0, Measure = 1, Control = 2, Vent = 3 }

        private readonly Rs232 _serial;
        private bool _running;
        private CancellationTokenSource _tokenSource;
        
        public bool IsSimulated { get; set; }
        public string DeviceName => _serial.DeviceName;

        /// <summary>
        /// Pause in milliseconds awaited after each command so the instrument can process it before
        /// the next one arrives.
        /// </summary>
        private int _processingDelay = 200; 

        public Mensor(Rs232Ports portName = Rs232Ports.Undefined, int baudRate = 57600)
        {
            if (IsSimulated) return;

            _serial = (portName == Rs232Ports.Undefined) 
                ? new Rs232(baudRate, false) 
                : new Rs232(portName, baudRate, false);

            // Passes newline to the port's protocol setup, matching the '\n' that ends the
            // commands below.
            _serial.Protocol('\n'); 
        }

        private bool Select() => _serial.Select("Silicon Labs CP210x");
        private bool Connect() => _serial.Connect();

        public void GetDeviceName()
        {
            string deviceId = _serial.SendReceive("Id?\n");
            Task.Delay(_processingDelay);
            // CPC3000 is checked before CPC4000, and a reply containing neither sets the name to
            // "Unknown".
            if (deviceId.Contains("CPC3000"))
            {
                _serial.DeviceName = "CPC3000";
            }
            else if (deviceId.Contains("CPC4000"))
            {
                _serial.DeviceName = "CPC4000";
            }
            else
            {
                _serial.DeviceName = "Unknown";
            }
        }

        public async Task Disconnect()
        {
            if (_serial.IsConnected())
            {
                _tokenSource?.Cancel();
                // Vent goes out through SetMode before the dispose, so the port must still be open
                // at this point.
                await SetMode(Modes.Vent);
                _serial.Dispose();
                Console.WriteLine("Mensor disconnected");
            }
        }

        public async Task SetMode(Modes mode)
        {
            if (IsSimulated) return;
            // The enum member's name is the command itself, so Modes.Vent sends "Vent\r\n".
            _serial.Send(mode + "\r\n");
            await Task.Delay(_processingDelay);
        }

        public async Task ClearErrors()
        {
            _serial.Send("Cerr\n");
            await Task.Delay(_processingDelay);
        }

        public async Task BurstDetectEnabled(bool state)
        {
            string burstState = state ? "YES" : "NO";
            _serial.Send("Burst_Detect " + burstState + "\n");
            await Task.Delay(_processingDelay);
        }

        public async Task<bool> IsBurstDetectEnabled()
        {
            string response = _serial.SendReceive("Burst_Detect?\n");
            string burstEnabled = response.Trim();
            await Task.Delay(_processingDelay);
            // The untrimmed reply is checked for emptiness and a leading 'E' error marker, and
            // only an exact trimmed "YES" counts as enabled.
            return response.Length > 0 && response[0] != 'E' && burstEnabled == "YES";
        }

        public async Task<bool> IsMode(Modes mode)
        {
            // The query is the mode name plus '?', for example "Control?\n".
            string response = _serial.SendReceive(mode + "?\n");
            string modeEnabled = response.Trim();
            await Task.Delay(_processingDelay);
            return response.Length > 0 && response[0] != 'E' && modeEnabled == "YES";
        }

        public async Task SetPoint(double value)
        {
            // Math.Sign of zero is 0, so zero gets "+": SetPoint(-12.5) sends "Setpt -12.5" and
            // SetPoint(0) sends "Setpt +0".
            string sign = Math.Sign(value) >= 0 ? "+" : "-";
            _serial.Send($"Setpt {sign}{Math.Abs(value).ToString(CultureInfo.InvariantCulture)}\n");
            await Task.Delay(_processingDelay);
        }

        private async Task<double> GetSetPoint()
        {
            string input = _serial.SendReceive("Setpt?\n");
            await Task.Delay(_processingDelay);
            string output = input.Trim();
            // An error reply yields 0.0 instead of a parsed value.
            if (output[0] == 'E')
                return 0.0;
            return double.Parse(output.Trim(), CultureInfo.InvariantCulture);
        }
        
        private async Task<bool> IsStable()
        {
            string input = _serial.SendReceive("Stable?\n");
            await Task.Delay(_processingDelay);
            string output = input.Trim();
            bool error = input.Length > 0 && input[0] == 'E';
            // Throwing here ends the polling loop in SetPointWaitForStable with this exception
            // rather than a timeout.
            if (error) throw new SystemException("Mensor in Error!");
            bool isStable = (input != "") && output == "YES";
            if (isStable) Log.Info("Stable pressure.");
            return isStable;
        }

        public bool Initalize()
        {
            if (IsSimulated) return true;
            // Both the port selection by adapter description and the connection must succeed
            // before the identity query is sent.
            if (!Select()) return false;
            if (!Connect()) return false;

            GetDeviceName();
            return true;
        }

        public async Task SetPointWaitForStable(double value, int timeoutMs)
        {
            if (IsSimulated)
            {
                await Task.Delay(1000);
            }
            else
            {
                await SetPoint(value);

                // The timeout starts only after the setpoint is sent. It is checked only between
                // polls, and each pass waits about 400 ms (the delay in IsStable plus the delay
                // below), so the actual wait can run past timeoutMs.
                _tokenSource = new CancellationTokenSource(timeoutMs);

                while (!await IsStable())
                {
                    if (_tokenSource.IsCancellationRequested)
                        throw new TimeoutException("Timeout during pressure stabilization.");

                    await Task.Delay(_processingDelay);
                }
            }
        }

        public async Task<double> Read()
        {
            if (IsSimulated) return 0.0;
            string reply = _serial.SendReceive("?\n");
            await Task.Delay(_processingDelay);
            // Replies that do not start with 'E' are parsed with the invariant culture, so a
            // decimal point is expected.
            if (reply[0] == 'E') throw new InvalidDataException("Error receiving data");
            var value = double.Parse(reply.Trim(), CultureInfo.InvariantCulture);
            return value;
        }

        public async Task SendCommand(string command)
        {
            if (IsSimulated) return;
            // Only a newline is appended, so the caller passes the command text without a
            // terminator.
            _serial.Send($"{command}\n");
            await Task.Delay(_processingDelay);
        }
    }
}
