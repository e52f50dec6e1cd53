/*
 * Finds and drives a Thorlabs power meter through the TLPM interop. The constructor searches for
 * resources and, if any exist, opens the first one and sets Present. The wavelength and power
 * methods turn the driver status into a boolean, where 0 means success. They need an opened meter,
 * so call them only when Present is true.
 */
using System;
using System.Text;
using StepInterfaces.Exceptions;
using Thorlabs.TLPM_32.Interop;

namespace Dna2Components.DiagnosticDevices
{
    public class PM100USB : IDisposable
    {
        #region Fields
        private TLPM _tlpm;
        #endregion

        #region Properties
        public bool Present { get; set; }
        #endregion

        #region Constructors
        public PM100USB()
        {
            Present = false;

            uint resourceCount = 0;
            string resourceName = "";
            // A default HandleRef has a zero handle, so this TLPM instance is used only to search
            // for resources.
            var handle = new System.Runtime.InteropServices.HandleRef();

            var tlpm = new TLPM(handle.Handle);

            try
            {
                tlpm.findRsrc(out resourceCount);

                if (resourceCount != 0)
                {
                    StringBuilder resourceNameSB = new StringBuilder(1024);
                    // Only index 0 is read, so with several meters attached the first one listed
                    // is opened.
                    tlpm.getRsrcName(0, resourceNameSB);
                    resourceName = resourceNameSB.ToString();
                }
            }
            catch(Exception exception)
            {
                // Any failure during the search is rethrown as a StepFailedException with the
                // original message.
                throw new StepFailedException("PM100USB Device Context", exception.Message +  " exception occured while trying to detect PM100USB device.");
            }

            // The search instance is disposed only when nothing was found; the meter is then
            // not opened and stays not present.
            if (resourceCount == 0)
            {
                tlpm.Dispose();
                return;
            }

            _tlpm = new TLPM(resourceName, false, false);
            Present = true;
        }
        #endregion

        #region Test Interface
        public bool setWavelength(double wavelength)
        {
            int result = _tlpm.setWavelength(wavelength);
            // Returns true only when the driver status equals 0.
            return Convert.ToBoolean(result.Equals(0));
        }

        public bool readPower(out double power)
        {
            int result = _tlpm.measPower(out var myPower);
            // The power value is copied out even when the status is nonzero, so check the return
            // value first.
            power = myPower;
            return Convert.ToBoolean(result.Equals(0));
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            // The null check makes Dispose harmless when no meter was opened and _tlpm was never
            // set.
            _tlpm?.Dispose();
        }
        #endregion
    }
}
