using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;

namespace DotNet.Utils.SystemExt
{
    /// <summary>Serial ports of this machine and the devices behind them.</summary>
    public class ComPortInfo
    {
        /// <summary>The port name, e.g. COM3 or /dev/ttyUSB0.</summary>
        public string Name { get; set; }

        /// <summary>The device description followed by the port name in brackets, e.g. "USB Serial Port (COM3)".</summary>
        public string Description { get; set; }

        /// <summary>The ports whose device description contains the given text (all ports for an empty text).</summary>
        public static ComPortInfo[] GetPortNamesForDeviceMethod(string deviceDescription)
        {
            return SerialPort.GetPortNames()
                .Select(p => new ComPortInfo { Name = p, Description = GetDeviceDescription(p) + " (" + Path.GetFileName(p) + ")" })
                .Where(p => p.Description.IndexOf(deviceDescription ?? "", StringComparison.OrdinalIgnoreCase) >= 0)
                .OrderBy(p => p.Name)
                .ToArray();
        }

        /// <summary>
        /// The device description Windows shows for a port ("USB Serial Port" for USB-serial converters,
        /// "USB Serial Device" for CDC-ACM devices, "Communications Port" for on-board ports). On Windows a
        /// port is named COMn; on Linux the tty name tells the kind of device.
        /// </summary>
        public static string GetDeviceDescription(string portName)
        {
            string name = Path.GetFileName(portName);
            if (name.StartsWith("ttyUSB", StringComparison.Ordinal)) return "USB Serial Port";
            if (name.StartsWith("ttyACM", StringComparison.Ordinal)) return "USB Serial Device";
            return "Communications Port";
        }

        /// <summary>The names of the serial ports whose device description contains the given text.</summary>
        public static Task<string[]> GetAvailablePortNamesForDevice(string deviceDescription)
        {
            return Task.Run(() => SerialPort.GetPortNames()
                .Where(p => GetDeviceDescription(p).IndexOf(deviceDescription, StringComparison.OrdinalIgnoreCase) >= 0)
                .OrderBy(p => p)
                .ToArray());
        }
    }
}
