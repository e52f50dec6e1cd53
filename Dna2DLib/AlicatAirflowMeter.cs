using System;
using System.Globalization;
using DotNet.Utils;
using NLog;
using Dna2DLib;

namespace Dna2DLib
{
    /// <summary>
    /// Driver for an airflow meter on a serial port. Call Initialize before ReadAirflow; without it
    /// the port is only configured, never opened.
    /// </summary>
    public class AlicatAirflowMeter : IDisposable
    {
        /// <summary>
        /// Whether or not we want to simulate the device (does not access the serial port, useful if device is unavailable)
        /// </summary>
        private const bool IsSimulated = false;

        /// <summary>
        /// This device's name, used for logging.
        /// </summary>
        private const string DeviceName = "Alicat M-Series";

        /// <summary>
        /// Serial port object
        /// </summary>
        private readonly Rs232                        _serial;

        private bool _isConnected;

        /// <summary>
        /// Tells whether or not the device is connected
        /// </summary>
        public bool IsConnected
        {
            get { return _isConnected; }
            set{ _isConnected = value; }
        }

        /// <summary>
        /// Class Constructor
        /// </summary>
        public AlicatAirflowMeter(Rs232Ports portName = Rs232Ports.COMAuto, int baudRate = 19200)
        {
            const bool debug = false;
            const int timeout = 1000;

            // automatically detect the port unless one is given
            _serial = portName == Rs232Ports.COMAuto ? new Rs232(baudRate, debug, timeout) : new Rs232(portName, baudRate, debug, timeout);

            // Replies are framed by a carriage return, so every command sent below ends in "\r".
            _serial.Protocol("\r"[0]);

            _serial.DeviceName = DeviceName;
        }


        private bool ConnnectionSettingsValid()
        {
            try
            {
                Logger.Info("Checking connnection settings for {0}.", _serial.DeviceName);

                if (_serial.Connect())
                {
                    var result = _serial.SendReceive("*@=A\r\n");

                    // Only the first character of the reply is checked. An empty reply throws,
                    // which the catch below turns into a false result.
                    IsConnected = result[0] == 'A';

                    // The port is closed again after the check; Connect reopens it only once a
                    // whole detection pass has succeeded.
                    _serial.Disconnect();

                    Logger.Info("Checking connnection settings for {0} completed succesfully.", _serial.DeviceName);
                    return IsConnected;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            Logger.Info("Checking connnection settings for {0} failed.", _serial.DeviceName);
            return false;
        }


        private bool PortAndSpeedDetection(int baudrate)
        {
            Logger.Info("Autodetection of {0} started with {1}.", _serial.DeviceName, baudrate);

            _serial.Baudrate = baudrate;
            // Probes ports matching this description with the same command, expecting a reply that
            // contains "A". The baud rate must be set first because the probe uses it.
            if (_serial.SelectAndTest("Prolific USB-to-Serial Comm Port", "*@=A\r", "A", 1))
            {
                if (ConnnectionSettingsValid())
                {
                    Logger.Info("Autodetection of {0} completed succesfully with {1}.", _serial.DeviceName, baudrate);
                    return true;
                }
            }
            Logger.Info("Autodetection of {0} failed for {1}.", _serial.DeviceName, baudrate);
            return false;
        }


        private bool Connect()
        {
            Logger.Info("Autodetection of {0} started.", _serial.DeviceName);

            // try to automatically detect the port and speed of the device
            if (PortAndSpeedDetection(19200) ||
                    PortAndSpeedDetection(2400)  ||
                    PortAndSpeedDetection(9600)  ||
                    PortAndSpeedDetection(38400))
            {
                _serial.Connect();
                Logger.Info("Alicat connected");
                return true;
            }
            else
            {
                Logger.Error("Alicat not connected");
                return false;
            }

        }


        public void Disconnect()
        {
            // After Dispose the serial object cannot be reused, so a disconnected meter cannot be
            // initialised again.
            if (_serial != null)
                _serial.Dispose();
            Console.WriteLine(@"Alicat disconnected");
        }

        /// <summary>
        /// Reads the airflow value from the device
        /// </summary>
        public double ReadAirflow()
        {
            int i = 0;
            string aflow = "";
            double airflow;

            // At most 5 attempts are made. A send or receive that throws goes to the loop
            // condition, so it still counts as an attempt.
            do
            {
                byte[] result=new byte[0];
                try
                {
                    result = _serial.SendReceive(Conversion.ConvertToByteArray("A\r"));
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    continue;
                }

                // The airflow is the fourth space-separated field of the reply. A reply with fewer
                // than four fields counts as a failed attempt.
                var fields = Conversion.ConvertToString(result).Split(' ');
                aflow = fields.Length > 3 ? fields[3].Trim() : "";

            } while (!double.TryParse(aflow, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out airflow)&& ((++i)<5));

            // If every attempt fails, an exception is thrown instead of returning a reading.
            if (i >= 5)
                throw new InvalidOperationException("No valid airflow reading from " + DeviceName + ".");
            return airflow;
        }

        /// <summary>
        /// Automatically detects comport and the airflow meter and connects to it.
        /// </summary>
        public bool Initialize()
        {
            const bool Result = true;

            // With IsSimulated set, Initialize reports success without touching any port.
            if (!IsSimulated)
            {
                if (!Connect())
                    return false;
            }

            return Result;
        }

        public void Dispose()
        {
            Disconnect();
            Console.WriteLine(@"Alicat disposed");
        }

        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

    }  // End of class
}  // End of namespace
