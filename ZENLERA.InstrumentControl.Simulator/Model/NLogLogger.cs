/*
 * Adapts an Instrument LogCallback to ILogger: every message goes to OnMessage at the one level
 * fixed in the constructor, with an empty string and -1 for the other two arguments.
 */
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using LogCallback = Instrument.LogCallback;
using LogLevel = Instrument.LogLevel;

namespace ZENLERA.InstrumentControl.Simulator.Model
{
    public class NLogLogger : ILogger
    {
        private readonly LogCallback _logger;

        private readonly LogLevel _level;

        public NLogLogger(LogCallback logger, LogLevel level)
        {
            _level = level;
            _logger = logger;
        }

        public void LogMessage(string message)
        {
            _logger.OnMessage(_level, string.Empty, -1, message);

        }
    }
}
