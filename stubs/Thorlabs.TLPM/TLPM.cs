// Stand-in for Thorlabs.TLPM_32.Interop.TLPM, the Thorlabs PM100 power meter driver (VISA, Windows only).
// No meter can be attached here: the resource search finds none and opening a resource fails as the driver does.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Thorlabs.TLPM_32.Interop
{
    public class TLPM : IDisposable
    {
        /// <summary>VISA status "resource not found".</summary>
        private const int VI_ERROR_RSRC_NFOUND = unchecked((int)0xBFFF0011);

        private readonly string[] _resources = new string[0];
        private bool _open;

        /// <summary>Session on an existing handle; a zero handle is only used to search for resources.</summary>
        public TLPM(IntPtr instrumentHandle)
        {
            _open = instrumentHandle != IntPtr.Zero;
        }

        /// <summary>Opens the meter of the given resource name.</summary>
        public TLPM(string resourceName, bool idQuery, bool resetDevice)
        {
            if (Array.IndexOf(_resources, resourceName) < 0)
                throw new ExternalException("TLPM: instrument '" + resourceName + "' not found", VI_ERROR_RSRC_NFOUND);
            _open = true;
        }

        public int findRsrc(out uint resourceCount)
        {
            resourceCount = (uint)_resources.Length;
            return 0;
        }

        public int getRsrcName(int index, StringBuilder resourceName)
        {
            if (index < 0 || index >= _resources.Length)
                return VI_ERROR_RSRC_NFOUND;
            resourceName.Append(_resources[index]);
            return 0;
        }

        public int setWavelength(double wavelength)
        {
            return _open ? 0 : VI_ERROR_RSRC_NFOUND;
        }

        public int measPower(out double power)
        {
            power = 0;
            return _open ? 0 : VI_ERROR_RSRC_NFOUND;
        }

        public void Dispose()
        {
            _open = false;
        }
    }
}
