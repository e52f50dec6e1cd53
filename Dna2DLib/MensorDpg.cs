/*
 * Reads a pressure gauge over a serial link using commands that end in a carriage return. Connect
 * uses the same search as the load cell driver. For each of three baud rates, it probes for a USB
 * serial port that gives one of three accepted replies. It then reopens the port, checks the reply
 * again, closes it, and finally opens it for use. ReadPressure retries until the reply parses, and
 * SetNullMode switches the gauge's null mode on or off.
 */
using System;
using System.Globalization;
using DotNet.Utils;
using NLog;

namespace Dna2DLib
{
    public class MensorDpg : IDisposable
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private const bool IsSimulated = false;
        private const string DeviceName = "Mensor DPG-2400";
        private readonly Rs232 _serial;
        private bool _disposed;
        public bool IsConnected { get; set; }

        public MensorDpg(Rs232Ports portName = Rs232Ports.COMAuto, int baudRate = 230400)
        {
            // This timeout value is passed to both wrapper constructors, in place of the 30000
            // used by the other drivers.
            var timeout = 1000;
            bool isAuto = portName == Rs232Ports.COMAuto;
            _serial = isAuto ? new Rs232(baudRate, false, timeout) : new Rs232(portName, baudRate, false, timeout);
            _serial.Protocol('\n', 0);
            _serial.DeviceName = DeviceName;
        }

        private bool ConnnectionSettingsValid()
        {
            try
            {
                Logger.Info("Checking connnection settings for {0}.", _serial.DeviceName);
                if (_serial.Connect())
                {
                    byte[] receivedData = _serial.SendReceive(new byte[] { 35, 42, 84, 63, 13 });
                    // Any of the three trimmed replies marks the device as connected, and any
                    // other reply sets IsConnected to false. An exception skips this line and
                    // leaves IsConnected unchanged.
                    IsConnected = Conversion.ConvertToString(receivedData).Trim() == "1 T A"
                        || Conversion.ConvertToString(receivedData).Trim() == "1 T G"
                        || Conversion.ConvertToString(receivedData).Trim() == "1 T B";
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
            // This overwrites the constructor's rate. If every rate fails, 115200 stays set.
            _serial.Baudrate = baudrate;
            if (_serial.SelectAndTest("USB Serial Port", "#*T?\r", "1 T A\r", 0) || _serial.SelectAndTest("USB Serial Port", "#*T?\r", "1 T G\r", 0) || _serial.SelectAndTest("USB Serial Port", "#*T?\r", "1 T B\r", 0))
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
            // The rates are tried in the order 9600, 230400, 115200, and the search stops at the
            // first one that validates. Because the validation closed the port, it is reopened
            // here.
            if (PortAndSpeedDetection(9600) || PortAndSpeedDetection(230400) || PortAndSpeedDetection(115200))
            {
                _serial.Connect();
                Logger.Info("Mensor DPG 2400 connected");
                return true;
            }
            else
            {
                Logger.Error("Loadcell not connected");
                return false;
            }
        }

        public void Disconnect()
        {
            // Disposes the serial wrapper. Dispose also reaches this method.
            if (_serial != null)
                _serial.Dispose();
            Console.WriteLine("Mensor disconnected");
        }

        public double ReadPressure()
        {
            double value;
            char[] charsep;
            charsep = new Char[] { ' ' };
            // Allows up to five attempts, because the prefix increment stops the loop once retries
            // reaches 5. If no attempt parses, value is 0 from the failed TryParse.
            int retries = 0;
            byte[] receivedData;
            string[] readValues;
            string values;
            do
            {
                // Each attempt sends the read command again, rather than rereading an earlier
                // reply.
                receivedData = _serial.SendReceive(Conversion.ConvertToByteArray("#*?\r"));
                readValues = Conversion.ConvertToString(receivedData).Split(charsep);
                // The number follows the first space, e.g. "1 12.345" gives 12.345. A reply with
                // no space counts as a failed attempt.
                var fields = Conversion.ConvertToString(receivedData).Split(charsep, 2);
                values = fields.Length > 1 ? fields[1].Trim() : "";
            }
            while (!double.TryParse(values, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value) && ++retries < 5);
            return value;
        }

        public void SetNullMode(bool nullOn)
        {
            // true sends "#*NULL 1" and false sends "#*NULL 0". No reply is read, so the result is
            // not confirmed.
            if (nullOn == true)
            {
                _serial.Send("#*NULL 1\r");
            }
            else
            {
                _serial.Send("#*NULL 0\r");
            }
        }

        public bool Initialize()
        {
            // Initialize does nothing beyond Connect's detection and returns its result.
            if (!Connect())
                return false;
            return true;
        }

        public void Dispose()
        {
            Disconnect();
            Console.WriteLine("Mensor disposed");
        }
    }
}
