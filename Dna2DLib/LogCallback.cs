/*
 * Forwards log messages from the wrapped native library into NLog.
 */
using NLog;
using NLogLevel = NLog.LogLevel;
using Path = System.IO.Path;

namespace Dna2DLib
{
	public class LogCallback : global::LogCallback
	{
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public override void OnMessage(global::LogLevel verbosityLevel, string fileName, int line, string message)
        {
            // The level's name has to match an NLog level name, such as Info or Warn.
            var logLevel = NLogLevel.FromString(verbosityLevel.ToString());
            // For example, "src/motor.cpp" becomes the logger "Dna2Api.motor".
            var loggerName = string.Format("Dna2Api.{0}",Path.GetFileNameWithoutExtension(fileName));
            var messageOut = string.Format("({0}): {1}",line,message);
            var eventInfo = new LogEventInfo(logLevel, loggerName, messageOut);
            Log.Log(eventInfo);
        }

        /// <summary>
        /// Clearing swigCMemOwn stops this proxy from freeing the native object.
        /// </summary>
        public void disownMemory() { swigCMemOwn = false; }
	}
}
