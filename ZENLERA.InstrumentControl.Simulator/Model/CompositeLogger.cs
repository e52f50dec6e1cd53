/*
 * Fans each log message out to two loggers, passing it to the first and then to the second, so a
 * caller can write to two sinks through one ILogger.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;

namespace ZENLERA.InstrumentControl.Simulator.Model
{
    public class CompositeLogger : ILogger
    {
        private readonly ILogger _loggerOne;
        private readonly ILogger _loggerTwo;

        public CompositeLogger(ILogger loggerOne, ILogger loggerTwo)
        {
            _loggerOne = loggerOne;
            _loggerTwo = loggerTwo;
        }

        public void LogMessage(string message)
        {
            _loggerOne.LogMessage(message);
            _loggerTwo.LogMessage(message);
        }
    }
}
