/*
 * Holds a PM100USB instance together with a flag marking simulated use, both set from outside.
 */
namespace Dna2Components.DiagnosticDevices
{
    using Thorlabs.TLPM_32.Interop;

    public class PM100USBHolder
    {
        public PM100USB PM100USB;

        public bool Simulate;

        public PM100USBHolder()
        {
        }
    }
}
