using NLog;

namespace ZENLERA.InstrumentControl.Service.Views
{
    /// <summary>
    /// Writes the signal-processing acquisition log lines to the NLog logger "ZENLERAAcquisition".
    /// </summary>
    public static class ZENLERAAcquisitionLogger
    {
        private static readonly Logger s_Log = LogManager.GetLogger("ZENLERAAcquisition");

        public static void Debug(string message)
        {
            s_Log.Debug(message);
        }
    }
}
