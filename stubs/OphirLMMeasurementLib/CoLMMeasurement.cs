// Stand-in for Ophir's COM measurement object (OphirLMMeasurementLib.CoLMMeasurement) and a USB power meter
// (e.g. Juno) with one sensor attached. It answers the meter's text commands that Dna2DLib's OphirPowerMeter sends:
// "FP" (force power mode), "WL <nm>" (wavelength) and "SP" (send power, "*<watts>"). The power it reports is
// MeasuredPowerWatts, 0 (no light) unless a caller sets it.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace OphirLMMeasurementLib
{
    public class CoLMMeasurement
    {
        public const string SerialNumber = "SIM0001";

        /// <summary>The optical power the simulated sensor sees.</summary>
        public static double MeasuredPowerWatts { get; set; }

        private readonly Dictionary<int, Queue<string>> _replies = new Dictionary<int, Queue<string>>();
        private int _nextHandle = 1;

        public int WaveLengthNm { get; private set; } = 633;

        public void ScanUSB(out object serialNumbers)
        {
            serialNumbers = new[] { SerialNumber };
        }

        public void OpenUSBDevice(string serialNumber, out int handle)
        {
            if (serialNumber != SerialNumber) throw new ArgumentException("No device with serial number " + serialNumber);
            handle = _nextHandle++;
            _replies[handle] = new Queue<string>();
        }

        public void IsSensorExists(int handle, int channel, out bool exists)
        {
            exists = _replies.ContainsKey(handle) && channel == 0;
        }

        public void Write(int handle, string command)
        {
            var parts = command.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            var name = parts.Length > 0 ? parts[0].ToUpperInvariant() : "";
            string reply;
            int wavelength;
            switch (name)
            {
                case "FP":
                    reply = "*\n";
                    break;
                case "WL" when parts.Length == 2 && int.TryParse(parts[1], out wavelength) && wavelength > 0:
                    WaveLengthNm = wavelength;
                    reply = "*\n";
                    break;
                case "SP":
                    reply = "*" + MeasuredPowerWatts.ToString("E4", CultureInfo.CurrentCulture) + "\n";
                    break;
                default:
                    reply = "?BAD COMMAND\n";
                    break;
            }
            Handle(handle).Enqueue(reply);
        }

        public void Read(int handle, out string reply)
        {
            var queue = Handle(handle);
            reply = queue.Count > 0 ? queue.Dequeue() : "";
        }

        public void Close(int handle)
        {
            _replies.Remove(handle);
        }

        private Queue<string> Handle(int handle)
        {
            Queue<string> queue;
            if (!_replies.TryGetValue(handle, out queue)) throw new InvalidOperationException("Device handle not open: " + handle);
            return queue;
        }
    }
}
