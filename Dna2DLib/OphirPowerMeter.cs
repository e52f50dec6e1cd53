using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using NLog;
using OphirLMMeasurementLib;
namespace Dna2DLib
{
    /// <summary>
    /// Driver for a USB optical power meter through its COM library. All setup happens in the
    /// constructor, and it throws if no device is plugged in.
    /// </summary>
    public class OphirPowerMeter : IDisposable
    {
        private const bool IsSimulated = false;
        private const string DeviceName = "Ophir Juno";
        CoLMMeasurement lm_Co1;
        private int _hDevice;

        private bool _isConnected;
        public bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                _isConnected = value;
            }
        }

        char[] delimeter = "*".ToCharArray();

        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        public OphirPowerMeter()
        {

            // Creates the vendor's measurement object (COM class B180613C-E514-4739-AADC-CAD4493910D7).
            lm_Co1 = new OphirLMMeasurementLib.CoLMMeasurement();

            object serials;

            lm_Co1.ScanUSB(out serials); // Get all devices

            // Only the first device found is used. If none is found, indexing the empty array
            // throws.
            string serial = (serials as string[])[0]; // Get the first COLine connected device serial number.

            lm_Co1.OpenUSBDevice(serial, out _hDevice); // Open device using the serial number.

            bool isSensorExist;

            lm_Co1.IsSensorExists(_hDevice, 0, out isSensorExist);

            if (!isSensorExist)
            {
                IsConnected = false;
            }
            else
            {
                lm_Co1.Write(_hDevice, "FP"); // What command to write.

                string firmwareVersion; // will hold the device response.

                lm_Co1.Read(_hDevice, out firmwareVersion); // Read after "Write" command

                // The device acknowledges a command with "*" followed by a newline. Any other
                // reply leaves the meter marked as not connected.
                if (firmwareVersion != "*\n")
                {
                    IsConnected = false;
                }
                else
                {
                    Thread.Sleep(5000);  // wait for some time after power is initailzied, also i found that we should wait some time after send a command to Ophir
                    IsConnected = true;
                }

            }
        }

        public double readPower()
        {
            double powerVal = 0;

            string response = "";

            lm_Co1.Write(_hDevice, "SP\n");

            lm_Co1.Read(_hDevice, out response); // Read after "Write" command

            // A reply looks like "*<value>...", and the value is the text after the first "*". An
            // empty reply is not an acknowledgement.
            if (response != "" && response[0] == '*')
            {
                bool parsed = double.TryParse(response.Split(delimeter)[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out powerVal);
                if (!parsed)
                {
                    // -1 marks both a reply that is not an acknowledgement and a value that cannot
                    // be parsed.
                    powerVal = -1;
                }
            }
            else
            {
                powerVal = -1;
            }

            return powerVal;
        }

        public bool SetWaveLength(int waveLength)
        {
            string response = "";

            string stringWaveLength = waveLength.ToString();

            lm_Co1.Write(_hDevice, "WL " + stringWaveLength);

            lm_Co1.Read(_hDevice, out response);

            // The 5 second wait happens even when the device rejects the wavelength.
            Thread.Sleep(5000); // required after set wavelength request due to the spec, wait for 5 seconds

            if (response == "*\n")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Disconnect from the device.
        /// </summary>
        public void Disconnect()
        {
            // The device handle is closed only when the sensor check passed. A device opened
            // without a sensor is left open.
            if (IsConnected)
            {
                lm_Co1.Close(_hDevice);
                IsConnected = false;
            }
        }
        public void Dispose()
        {
            Disconnect();
            Console.WriteLine(@"Ophir disposed");
        }
    }
}  // End of namespace
