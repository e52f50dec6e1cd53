/*
 * Sends log messages from two sources into one NLog logger: the Dna2 library through the
 * overridden OnMessage callback, and this program through the level-named methods. Each message
 * gets a padded "project.file:line" prefix before it is logged. The output directory is the NLog
 * configuration variable "logDirectory"; the constructor sets it and UpdateLogDirectory replaces
 * it later.
 */
using NLog;
using NLog.Layouts;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BootloaderVersionValidator
{
    public class Dna2Logger : LogCallback
    {
        #region private members
        /// <summary>
        /// Static, so every instance writes through the same logger named "Dna2ClientLogger".
        /// </summary>
        private static readonly NLog.Logger _logger = LogManager.GetLogger("Dna2ClientLogger");
        #endregion

        #region public constructors

        public Dna2Logger(string logPath = "./Log", bool swigCMemOwn = false)
        {
            LogManager.Configuration.Variables["logDirectory"] = logPath;
            // Assigns a field inherited from LogCallback; it defaults to false here.
            this.swigCMemOwn = swigCMemOwn;
        }

        #endregion

        #region public methods
        public override void OnMessage(LogLevel verbosityLevel, string filePath, int line, string message)
        {
            // Library messages bring their own file path and line and are tagged "Dna2Api" in
            // place of an assembly name.
            WriteLogMessage(verbosityLevel, "Dna2Api", filePath, line, message);
        }

        public void Trace(string message,
            [CallerFilePath] string filePath = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            // GetCallingAssembly runs inside this method, so it names the assembly that called
            // Trace; CallerFilePath and CallerLineNumber are filled in at the call site when it is
            // compiled.
            WriteLogMessage(LogLevel.Trace, Assembly.GetCallingAssembly().GetName().Name, filePath, lineNumber, message);
        }

        public void Debug(string message,
            [CallerFilePath] string filePath = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            WriteLogMessage(LogLevel.Debug, Assembly.GetCallingAssembly().GetName().Name, filePath, lineNumber, message);
        }

        public void Info(string message,
            [CallerFilePath] string filePath = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            WriteLogMessage(LogLevel.Info, Assembly.GetCallingAssembly().GetName().Name, filePath, lineNumber, message);
        }

        public void Warn(string message,
            [CallerFilePath] string filePath = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            WriteLogMessage(LogLevel.Warn, Assembly.GetCallingAssembly().GetName().Name, filePath, lineNumber, message);
        }

        public void Error(string message,
            [CallerFilePath] string filePath = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            WriteLogMessage(LogLevel.Error, Assembly.GetCallingAssembly().GetName().Name, filePath, lineNumber, message);
        }

        public void Fatal(string message,
            [CallerFilePath] string filePath = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            WriteLogMessage(LogLevel.Fatal, Assembly.GetCallingAssembly().GetName().Name, filePath, lineNumber, message);
        }

        public void UpdateLogDirectory(string logDirectory)
        {
            LogManager.Configuration.Variables["logDirectory"] = logDirectory;
        }

        private void WriteLogMessage(LogLevel verbosityLevel, string projectName, string filePath, int line, string message)
        {
            // The level is mapped by name, so the ToString of verbosityLevel must be an NLog level
            // name such as "Debug" or "Warn".
            NLog.LogLevel nLogLevel = NLog.LogLevel.FromString(verbosityLevel.ToString());
            string shortenedFilePath = projectName + "." + Path.GetFileNameWithoutExtension(filePath)  + ":" + line;
            // Padding to 44 characters lines up the messages after "|"; longer tags are not cut,
            // so they push their message further right.
            string formattedMessage = shortenedFilePath.PadRight(44) + "|" + message;
            LogEventInfo lei = new LogEventInfo(nLogLevel, _logger.Name, formattedMessage);
            _logger.Log(lei);
        }

        #endregion
    }
}
