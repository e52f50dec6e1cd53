/*
 * Writes each info message both to the console and to an NLog logger named after this class.
 */
using System;
using NLog;

namespace FirmwareUpgrade.Logging
{
    public class LoggerProxy
    {
        private static Logger Log = LogManager.GetCurrentClassLogger();

        public static void LogInfo(string message)
        {
            Console.Write(message + Environment.NewLine);

            Log.Info(message);
        }
    }
}
