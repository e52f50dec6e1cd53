/*
 * Command object that runs itself against the instrument command handlers and returns an error
 * result.
 */
using ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler;

namespace ZENLERA.InstrumentControl.Simulator.Model.Messaging
{
    public interface ICommand
    {
        IErrorResult Execute(IInstrumentCommandHandlers sim);
    }
}
