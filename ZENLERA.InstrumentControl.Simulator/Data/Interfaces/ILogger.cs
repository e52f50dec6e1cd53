/*
 * Minimal sink for plain text log messages.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Interfaces
{
    public interface ILogger
    {
        void LogMessage(string message);
    }
}
