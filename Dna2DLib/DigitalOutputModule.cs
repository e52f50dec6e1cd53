/*
 * Drives a digital output module over a serial link. Initialize calls Connect, which sets the port
 * to 9600 baud and runs SelectAndTest with the "ALA1\r" probe. ConnnectionSettingsValid then opens
 * the port, sends the probe again, records in IsConnected whether the reply matched, and closes
 * the port. Connect reopens the port, and SetChannelState then sends high or low commands on it
 * and checks that each one is echoed back. Disconnect and Dispose release the Rs232 object.
 */
using System;
using NLog;
using DotNet.Utils;

namespace Dna2DLib
{
    public class DigitalOutputModule : IDisposable
    {
        /// <summary>
        /// Whether or not we want to simulate the device (does not access the serial port, useful if device is unavailable)
        /// </summary>
        private const bool IsSimulated = false;

        /// <summary>
        /// This device's name, used for logging.
        /// </summary>
        private const string DeviceName = "Weeder Digital Output Module";

        /// <summary>
        /// Serial port object
        /// </summary>
        private readonly Rs232 _serial;

        private bool _isConnected;

        /// <summary>
        /// Tells whether or not the device is connected
        /// </summary>
        public bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                _isConnected = value;
            }
        }

        /// <summary>
        /// Class Constructor
        /// </summary>
        public DigitalOutputModule(Rs232Ports portName = Rs232Ports.COMAuto, int baudRate = 9600)
        {
            // Both values are passed to the Rs232 constructor below, so the debug setting and the
            // timeout are the same for either port choice.
            const bool debug = false;
            const int timeout = 1000;

            // automatically detect the port unless one is given
            _serial = portName == Rs232Ports.COMAuto ? new Rs232(baudRate, debug, timeout) : new Rs232(portName, baudRate, debug, timeout);

            // Passes carriage return, the character that ends every command sent here, to the
            // port's Protocol setting.
            _serial.Protocol("\r"[0]);

            _serial.DeviceName = DeviceName;
        }


        /// <summary>
        /// Returns true only if the port opens, no exception is raised, and the reply to "ALA1\r"
        /// is exactly "ALA1". A failure to open, or a logged exception, gives false.
        /// </summary>
        private bool ConnnectionSettingsValid()
        {
            try
            {
                Logger.Info("Checking connnection settings for {0}.", _serial.DeviceName);

                if (_serial.Connect())
                {
                    var result = _serial.SendReceive("ALA1\r");

                    // The expected reply is the command without its carriage return.
                    IsConnected = result == "ALA1";

                    // The port is closed after the test; Connect opens it again for normal use.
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

            // The baud rate is set before probing, so SelectAndTest runs at this speed.
            _serial.Baudrate = baudrate;
            // SelectAndTest gets the port description, the probe command and the expected reply.
            // The fuller settings check runs only if it succeeds.
            if (_serial.SelectAndTest("USB Serial Port", "ALA1\r", "ALA1"))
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


        /// <summary>
        /// Only 9600 is tried, and PortAndSpeedDetection overwrites any baud rate given to the
        /// constructor.
        /// </summary>
        private bool Connect()
        {
            Logger.Info("Autodetection of {0} started.", _serial.DeviceName);

            // try to automatically detect the port where the module is connected
            if (PortAndSpeedDetection(9600))
            {
                // Reopens the port that the validation closed, so SetChannelState has an open
                // link.
                _serial.Connect();
                Logger.Info("Digital Output Module connected");
                return true;
            }
            else
            {
                Logger.Error("Digital Output Module not connected");
                return false;
            }

        }


        public void Disconnect()
        {
            if (_serial != null)
                _serial.Dispose();
            Console.WriteLine(@"Digital Output Module disconnected");
        }

        /// <summary>
        /// Builds "AH" or "AL", the channel's enum name, an optional duration and "\r". For
        /// example, HIGH on a channel named X with a duration of 500 gives "AHX500\r". It returns
        /// whether the module echoed the command.
        /// </summary>
        public bool SetChannelState(Channel channel, ChannelState state, int duration=0)
        {
            const int maxRetries = 5;

            string cmd = "";
            int     i  = 0;

            switch (state)
            {
                case ChannelState.HIGH:
                    cmd = "AH" + Enum.GetName(typeof(Channel), channel);
                    break;

                case ChannelState.LOW:
                    cmd = "AL" + Enum.GetName(typeof(Channel), channel);
                    break;
            }

            // A duration of zero or less sends no duration field.
            if (duration > 0)
                cmd += duration.ToString();

            cmd += "\r";

            string result;

            // Each reply that does not match raises i. The fifth mismatch makes ++i equal to 5,
            // which ends the loop, so there are at most 5 sends.
            do
            {
                var buffer = _serial.SendReceive(Conversion.ConvertToByteArray(cmd));

                result = Conversion.ConvertToString(buffer);

            } while ((result != cmd.Trim()) && ((++i) < maxRetries));

            // Trim removes the trailing "\r", so the echo must match the bare command.
            return result == cmd.Trim();
        }

        #region IDisposable members
        /// <summary>
        /// Automatically detects comport and the digital output module and connects to it.
        /// </summary>
        public bool Initialize()
        {
            const bool Result = true;

            // IsSimulated is a constant false, so Connect always runs.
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
            Console.WriteLine(@"Digital Output Module disposed");
        }

        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
        #endregion
    } // End of class
} // End of namespace
