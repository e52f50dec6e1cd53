/*
 * Drives a load cell over a serial link using short text commands that end in a carriage return.
 * Connect tries three baud rates in turn. At each rate it probes for a USB serial port that
 * answers, then reopens that port to confirm the reply and closes it again. After the first
 * success it opens the port for use. The query methods each send one command and return the
 * trimmed reply, while Read and ReadValue retry until the reply parses as a number.
 */
using System;
using System.Globalization;
using System.Threading;
using DotNet.Utils;
using NLog;

namespace Dna2DLib
{
    public class Loadcell : IDisposable
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private Rs232 _serial;
        public bool IsConnected { get; set; }

        public Loadcell(Rs232Ports portName = Rs232Ports.COMAuto, int baudRate = 230400 ) //rs232 9600 or usb 230400
        {
            // Loadcell Loadstar
            bool isAuto = portName == Rs232Ports.COMAuto;
            // A fixed port is used only when one is named. Otherwise the wrapper is built without
            // a port, and Connect's detection chooses one.
            _serial = isAuto ? new Rs232(baudRate, false, 30000) : new Rs232(portName, baudRate, false, 30000);
            _serial.Protocol('\n', 0);
            _serial.DeviceName = "Loadstar loadcell";
            _serial.ReadToTheEnd = true; // wait for \n to appear
        }

        private bool ConnnectionSettingsValid()
        {
            try
            {
                Logger.Info("Checking connnection settings for {0}.", _serial.DeviceName);
                // This check opens and closes the port itself, so Connect has to reopen it
                // afterwards.
                if (_serial.Connect())
                {
                    byte[] receivedData = _serial.SendReceive(new byte[] { 13 }, 1);
                    // Either trimmed reply counts as a live device, and any other reply sets
                    // IsConnected to false. An exception skips this line and leaves IsConnected
                    // unchanged.
                    IsConnected = Conversion.ConvertToString(receivedData).Trim() == "A"
                        || Conversion.ConvertToString(receivedData).Trim() == "E";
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
            // This overwrites the rate passed to the constructor. If every rate fails, the last
            // one tried (115200) stays set.
            _serial.Baudrate = baudrate;
            // loadCell baudrate options \r 9600 \n 115200 E 230400
            if (_serial.SelectAndTest("USB Serial Port", "\r", "A\r\n", 0) || _serial.SelectAndTest("USB Serial Port", "\r", "E\r\n", 0))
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

        public bool Connect()
        {
            Logger.Info("Autodetection of {0} started.", _serial.DeviceName);
            // The || operators short-circuit, so the rates are tried in the order 9600, 230400,
            // 115200, and the search stops at the first one that validates.
            if (PortAndSpeedDetection(9600) || PortAndSpeedDetection(230400) || PortAndSpeedDetection(115200))
            {
                 // Reopens the port that the validation step closed and keeps it open for later
                 // commands.
                 _serial.Connect();
                Logger.Info("Loadcell connected");
                return true;
            }
            else
            {
                Logger.Error("Loadcell not connected");
                return false;
            }
        }

        public string Model()
        {
            // Returns null whenever IsConnected is false, which is the case before Connect runs or
            // after a failed check.
            if (IsConnected)
            {
                // Sends the command letters one byte at a time. Only the final carriage return
                // goes through SendReceive, so that step alone waits for the reply.
                foreach (var dataChar in "MODEL")
                {
                    _serial.Send((byte)dataChar);
                }
                byte[] receivedData = _serial.SendReceive(Conversion.ConvertToByteArray("\r"));
                return Conversion.ConvertToString(receivedData).Trim();
            }
            else return null;
        }

        public string Id()
        {
            byte[] receivedData = _serial.SendReceive(Conversion.ConvertToByteArray("ID\r"));
            return Conversion.ConvertToString(receivedData).Trim();
        }

        public void SelectAllSensors()
        {
            Logger.Trace("LOADCELL SELECT ALL BEGIN");
            _serial.Send(Conversion.ConvertToByteArray("S0\r"));                
            // No reply is read here. The fixed 1000 ms pause gives the device time to act before
            // the next command arrives.
            Thread.Sleep(1000);
            Logger.Trace("LOADCELL SELECT ALL END");
        }

        public void Tare()
        {
            Logger.Trace("LOADCELL TARE BEGIN");
            _serial.Send(Conversion.ConvertToByteArray("CT1\r"));
            // Like SelectAllSensors, this reads no reply and only pauses 1000 ms before returning.
            Thread.Sleep(1000);
            Logger.Trace("LOADCELL TARE END");
        }

        public double Read()
        {
            var retries = 0;
            string result;
            double value;
            do
            {
                byte[] receivedData = _serial.SendReceive(Conversion.ConvertToByteArray("W\r"));
                result = Conversion.ConvertToString(receivedData).Trim();
            } while (!double.TryParse(result, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value) && ++retries < 5);
            Logger.Trace("LOADCELL READ: " + value);
            return value;
        }

        public double ReadValue()
        {
            var retries = 0;
            string result;
            double value;
            do
            {
                // Follows the same five-attempt rule as Read and returns 0 on total failure, but
                // sends a different command through SendReceiveWithToken.
                byte[] receivedData = _serial.SendReceiveWithToken(Conversion.ConvertToByteArray("O0W1\r"));
                result = Conversion.ConvertToString(receivedData).Trim();
            } while (!double.TryParse(result, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value) && ++retries < 5);
            Logger.Trace("LOADCELL SINGLE READ:" + value);
            return value;
        }

        public string Settings()
        {
            byte[] receivedData = _serial.SendReceive(Conversion.ConvertToByteArray("SETTINGS\r"));
            return Conversion.ConvertToString(receivedData).Trim();
        }
        
        public string Gain()
        {
            byte[] receivedData = _serial.SendReceive(Conversion.ConvertToByteArray("GAIN\r"));
            return Conversion.ConvertToString(receivedData).Trim();
        }
        
        public string LoadCapacity()
        {
            byte[] receivedData = _serial.SendReceive(Conversion.ConvertToByteArray("LC\r"));
            return Conversion.ConvertToString(receivedData).Trim();
        }
        
        public string Unit()
        {
            byte[] receivedData = _serial.SendReceive(Conversion.ConvertToByteArray("UNIT\r"));
            return Conversion.ConvertToString(receivedData).Trim();
        }
        
        public void Dispose()
        {
            // Disposes the serial wrapper that every command uses.
            _serial.Dispose();
        }
    }
}
