using System;
using System.Globalization;
using Dna2DLib;
using NLog;

namespace Dna2Components.DiagnosticDevices
{
    /// <summary>
    /// Driver for the Alicat M-Series flow meter over RS-232. Initialize must succeed before
    /// ReadAirflow or SendCommand are used.
    /// </summary>
    public class AlicatAirflowMeter : IDisposable
    {
        #region Constructors
        public AlicatAirflowMeter(Rs232Ports portName = Rs232Ports.UsbSerial, int baudRate = 19200)
        {
            const int LocalReadTimeoutMs = 1000;
            // UsbSerial lets Rs232 pick the port itself, and any other value opens that named
            // port.
            _serial = portName == Rs232Ports.UsbSerial
                ? new Rs232(baudRate, false, LocalReadTimeoutMs) : new Rs232(portName, baudRate, false, LocalReadTimeoutMs);
            // Replies end with a carriage return, which matches the "\r" ending every command sent
            // here.
            _serial.Protocol('\r', 0);
            _serial.DeviceName = DeviceName;
        }
        #endregion

        #region fields

        private static int RespLen4A_Cmd = 40;
        private const bool IsSimulated = false;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly Rs232 _serial;
        private const string DeviceName = "Alicat M-Series";
        private bool _isConnected;
        public bool IsConnected
        {
            set { _isConnected = value; }
            get { return _isConnected; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Check the connnection status of the device
        /// </summary>
        private bool ConnnectionSettingsValid()
        {
            try
            {
                Logger.Info("Checking connnection settings for {0}.", _serial.DeviceName);
                var comOpen = _serial.IsConnected();
                if (comOpen)
                {
                    //This command sets the device controller to the flow setpoint.
                    var answer = _serial.SendReceive("A\r", RespLen4A_Cmd);
                    // A reply that echoes the polled unit id 'A' as its first character counts as
                    // a live device.
                    IsConnected = answer[0] == 'A';
                    Logger.Info("Checking connnection settings for {0} completed succesfully.", _serial.DeviceName);
                    return IsConnected;
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
            }
            Logger.Info("Checking connnection settings for {0} failed.", _serial.DeviceName);
            return false;
        }

        private bool PortAndSpeedDetection(int baudrate)
        {
            Logger.Info("Autodetection of {0} started with {1}.", _serial.DeviceName, baudrate);
            _serial.Baudrate = baudrate;
            // Probes the USB serial ports with "A\r" and keeps the one whose reply holds "A" at
            // the current baud rate.
            if (_serial.SelectAndTest("USB Serial Port", "A\r", "A", 1))
            {
                _serial.Connect();
                if (ConnnectionSettingsValid())
                {
                    Logger.Info("Autodetection of {0} completed succesfully with {1}.", _serial.DeviceName, baudrate);
                    return true;
                }
            }
            Logger.Info("Autodetection of {0} failed for {1}.", _serial.DeviceName, baudrate);
            return false;
        }

        /// <summary>
        /// Perform initialize of the device
        /// </summary>
        private bool Connect()
        {
            Logger.Info("Autodetection of {0} started.", _serial.DeviceName);
            //between some Dna2 versions the com port number changes for each run time.
            //Later on the port number varies on the basis of usb ports on the Dna2 backplane.
            //So no need to depend on the comport number. The only thing is that the device
            //must be connected before Dna2 starts
            if (_serial.IsConnected())
                return true;

            // Speeds are tried in this order and the first that answers wins. 19200 comes first
            // because it is also the constructor default.
            if (!(PortAndSpeedDetection(19200) || PortAndSpeedDetection(2400) ||
                 PortAndSpeedDetection(9600) || PortAndSpeedDetection(38400)))
            {

                Logger.Error("Alicat not connected");
                return false;
            }
            _serial.Connect();
            Logger.Info("Alicat connected");
            return true;
        }

        /// <summary>
        /// Calls when the device session ends.
        /// </summary>
        public void Disconnect()
        {
            if (_serial != null)
                _serial.Dispose();


            Console.WriteLine("Alicat disconnected");
        }

        /// <summary>
        /// Read the measured airflow
        /// </summary>
        public double ReadAirflow()
        {
            // Polls at most five times, stopping at the first reply whose fifth field parses as a
            // number.
            int i = 0;
            string s = "";
            double numb;
            do
            {
                try
                {
                    var answer = _serial.SendReceive("A\r", RespLen4A_Cmd);
                    string[] words = answer.Split(' ');
                    // Takes the fifth space-separated field of the reply as the flow value. A
                    // short or garbled reply throws here, is swallowed, and a new poll follows.
                    s = words[4].Trim();
                }
                catch
                {

                }

            } while (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out numb) && (++i < 5));

            // If all five attempts fail, TryParse leaves numb at 0, so 0 is returned rather than
            // an error.
            return numb;
        }


        public void SendCommand(string command)
        {
            _serial.Send(command);
            // The 500 ms pause gives the device time to act on the command before the next serial
            // exchange.
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// Perform initialize of the device
        /// </summary>
        public bool Initialize()
        {
            bool success = true;
            if (!Connect())
                return false;
            System.Threading.Thread.Sleep(500);
            return success;
        }

        public void Dispose()
        {
            Disconnect();

            Console.WriteLine("Alicat disposed");
        }
        #endregion
    }
}
