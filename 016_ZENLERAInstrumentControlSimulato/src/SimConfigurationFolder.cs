using System;
using System.IO;

namespace ZENLERA.InstrumentControl.Simulator
{
    /// <summary>
    /// Where the simulator's configuration files are: the ISimConfiguration.Path folder under the
    /// root of the system drive (C:\ZENLERASimulator on Windows). Where there is no system
    /// directory (Mono on Linux) the root is the application's folder, so the configuration
    /// shipped beside the service is used. The ZENLERA_SIMULATOR_ROOT environment variable,
    /// when set, names the root instead.
    /// </summary>
    public static class SimConfigurationFolder
    {
        public const string RootVariable = "ZENLERA_SIMULATOR_ROOT";

        public static string Of(ISimConfiguration simConfig)
        {
            var root = Environment.GetEnvironmentVariable(RootVariable);
            if (string.IsNullOrEmpty(root))
            {
                root = string.IsNullOrEmpty(Environment.SystemDirectory)
                    ? AppDomain.CurrentDomain.BaseDirectory
                    : Path.GetPathRoot(Environment.SystemDirectory);
            }
            return Path.Combine(root, simConfig.Path);
        }
    }
}
