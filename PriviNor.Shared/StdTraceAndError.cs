using System;
using System.Diagnostics;
using System.IO;

namespace PriviNor.Shared
{
    /// <summary>
    /// Last-resort error output: writes to the trace listeners and appends to a log file in the
    /// user's temp folder, for errors that happen before or outside the normal logging.
    /// </summary>
    public static class StdTraceAndError
    {
        private const string c_TempLogFileName = "PriviNor.StdTraceAndError.log";
        private static readonly object s_Lock = new object();

        public static string TempLogFilePath
        {
            get { return Path.Combine(Path.GetTempPath(), c_TempLogFileName); }
        }

        public static void WriteExceptionToTempLogFile(Exception ex)
        {
            WriteToTempLogFile("Exception: " + (ex?.ToString() ?? "null"));
        }

        public static void WriteToTempLogFile(string message)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, Process.GetCurrentProcess().Id, message);
            Trace.WriteLine(line);
            try
            {
                lock (s_Lock)
                {
                    File.AppendAllText(TempLogFilePath, line + Environment.NewLine);
                }
            }
            catch (Exception writeError)
            {
                Trace.WriteLine("StdTraceAndError: cannot write the temp log file: " + writeError.Message);
            }
        }
    }
}
