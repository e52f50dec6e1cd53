using System;
using System.IO;

namespace ZENLERA.InstrumentControl.Simulator
{
    /// <summary>
    /// Where the simulator's configuration files are: the ISimConfiguration.Path folder under the
    /// root of the system drive (C:\ZENLERASimulator on Windows). Where there is no system
    /// directory (Mono on Linux) the root is the application's folder, so the configuration
    /// shipped beside the service is used.
    /// </summary>
    public static class SimConfigurationFolder
    {
        public static string Of(ISimConfiguration simConfig)
        {
            var root = string.IsNullOrEmpty(Environment.SystemDirectory)
                ? AppDomain.CurrentDomain.BaseDirectory
                : Path.GetPathRoot(Environment.SystemDirectory);
            return Path.Combine(root, simConfig.Path);
        }
    }
}
