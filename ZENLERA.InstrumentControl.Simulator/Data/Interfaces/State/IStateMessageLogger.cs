/*
 * Logs state machine messages, optionally tied to the triggering event and with extra parameters.
 */
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State
{
    public interface IStateMessageLogger
    {
        void LogMessage(string logMessage);
        void LogMessage(IQEvent qEvent, string logMessage);
        void LogMessage(IQEvent qEvent, string logMessage, params object[] parameters);
    }
}
