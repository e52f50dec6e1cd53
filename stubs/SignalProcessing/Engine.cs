// Stand-in for the maker's signal-processing library PriviNor.ddPCR.ZENLERA.SignalProcessing
// (not available): name and version of the acquisition engine.
using System.Linq;
using System.Reflection;

namespace PriviNor.ddPCR.ZENLERA.SignalProcessing
{
    public static class Engine
    {
        /// <summary>The library's version with the given number of parts, e.g. "1.0" for 2.</summary>
        public static string SoftwareVersion(int parts)
        {
            string[] numbers = typeof(Engine).Assembly.GetName().Version.ToString().Split('.');
            return string.Join(".", numbers.Take(parts));
        }

        public static void LogAcquisitionNameAndVersion()
        {
            Signal.Log(string.Format("{0} {1} (stand-in: receives raw data and writes it as QLB files, no droplet analysis)",
                typeof(Engine).Assembly.GetName().Name, SoftwareVersion(4)), null, null);
        }
    }
}
