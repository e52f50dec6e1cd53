using global::NLog;
using global::NLog.Targets;

namespace DotNet.Utils.SystemExt
{
    /// <summary>
    /// Access to the targets of the NLog configuration in use.
    /// </summary>
    public static class NLog
    {
        /// <summary>
        /// The file target of that name in the current configuration (NLog.config), or null when the
        /// configuration has none.
        /// </summary>
        public static FileTarget GetNLogTarget(string name)
        {
            return LogManager.Configuration?.FindTargetByName<FileTarget>(name);
        }
    }
}
