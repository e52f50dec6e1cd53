// Stand-in for the SEGGER J-Link debug probe reached through its native JLinkARM DLL (the managed wrapper class
// JLink.JLinkArm). No probe is attached here: this plays one probe with one target whose flash is an IntelHex
// image. It keeps the order the DLL asks for (Open, device selection, Connect, download) and reports the DLL's
// error codes when a step comes out of order or a file cannot be read.
using System;
using System.IO;

namespace JLink
{
    public class JLinkArm
    {
        private bool _open;
        private bool _connected;
        private bool _downloading;
        private string _device;
        private string _projectFile;
        private int _interface = -1;

        /// <summary>The target's flash as last written by DownloadFile.</summary>
        public IntelHex TargetMemory { get; } = new IntelHex();

        public bool IsRunning { get; private set; }

        /// <summary>Opens the connection to the probe; returns an error text, or null on success.</summary>
        public string Open()
        {
            _open = true;
            return null;
        }

        /// <summary>Runs a J-Link command of the form "Name = Value"; a rejected command gets its reason in outString.</summary>
        public int ExecCommand(string command, ref string outString)
        {
            outString = null;
            if (!_open) { outString = "J-Link is not open"; return (int)GlobalErrorCodes.DllNotOpen; }
            var parts = command.Split(new[] { '=' }, 2);
            var name = parts[0].Trim();
            var value = parts.Length > 1 ? parts[1].Trim() : "";
            if (name.Equals("ProjectFile", StringComparison.OrdinalIgnoreCase)) _projectFile = value;
            else if (name.Equals("Device", StringComparison.OrdinalIgnoreCase))
            {
                if (value.Length == 0 || value == "Unknown") { outString = "Unknown device: " + value; return -1; }
                _device = value;
            }
            else { outString = "Unknown command: " + name; return -1; }
            return 0;
        }

        /// <summary>Selects the target interface (0 = JTAG, 1 = SWD).</summary>
        public int TIF_Select(int interfaceType)
        {
            _interface = interfaceType;
            return 0;
        }

        public GlobalErrorCodes Connect()
        {
            if (!_open) return GlobalErrorCodes.DllNotOpen;
            if (_device == null || _interface < 0) return GlobalErrorCodes.NoTargetDeviceSelected;
            _connected = true;
            return GlobalErrorCodes.NoError;
        }

        public int Reset()
        {
            if (!_connected) return (int)GlobalErrorCodes.EmuNoConnection;
            IsRunning = false;
            return 0;
        }

        public void BeginDownload(int flags)
        {
            _downloading = _connected;
        }

        /// <summary>Writes an Intel HEX file into the target's flash.</summary>
        public GlobalErrorCodes DownloadFile(string fileName, int address)
        {
            if (!_connected) return GlobalErrorCodes.EmuNoConnection;
            if (!_downloading) return GlobalErrorCodes.WriteTargetMemoryFailed;
            if (!File.Exists(fileName)) return GlobalErrorCodes.OpenFileFailed;
            return TargetMemory.Load(fileName) ? GlobalErrorCodes.NoError : GlobalErrorCodes.UnknownFileFormat;
        }

        public int EndDownload()
        {
            _downloading = false;
            return 0;
        }

        public void Go()
        {
            IsRunning = _connected;
        }

        public void Close()
        {
            _open = false;
            _connected = false;
        }
    }
}
