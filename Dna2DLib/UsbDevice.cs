using System.Management;

namespace Dna2DLib
{
    /// <summary>
    /// Snapshot of whether a USB device with the given VID and PID was present when the object was
    /// built. It is not updated afterwards.
    /// </summary>
    public class UsbDevice
    {
        public string VID      { get; private set; }
        public string PID      { get; private set; }
        public string Revision { get; private set; }
        public bool   Present  { get; private set; }

        public UsbDevice()
        {
        }

        public UsbDevice(string vid, string pid)
        {
            // get the list of all USB devices connected
            ManagementObjectCollection collection;

            // Only devices reported as Win32_USBHub are searched, so a device that does not appear
            // in that class is reported absent.
            using (var searcher = new ManagementObjectSearcher(@"Select * From Win32_USBHub"))
                collection = searcher.Get();

            Present = false;

            VID      = "";
            PID      = "";
            Revision = "";

            // go through device(s) that have matching VID, PID (there can be more than one device for the same pair of VID/PID because Revision can be different)
            string systemPath = "";
            foreach (var device in collection)
            {
                systemPath = (string)device.GetPropertyValue("DeviceID");
                // This is a substring match, so a short id can match a longer one that begins with
                // it.
                if (systemPath.Contains("VID_" + vid) && systemPath.Contains("PID_" + pid))
                {
                    // we found at least one!
                    Present = true;

                    break;
                }
            }

            if (Present)
            {
                var tokens = systemPath.Split('\\');

                // A device ID such as USB\VID_xxxx&PID_yyyy\<instance> splits into three parts,
                // and the third part is stored as Revision. IDs with fewer parts count as not
                // present.
                if (tokens.Length < 3)
                {
                    Present = false;
                }
                else
                {
                    VID      = vid;
                    PID      = pid;
                    Revision = tokens[2];
                }
            }
        }


    }
}
