/*
 * Inbox state that announces a plate removal starting and finishing through two events, each with
 * the state itself as the typed source.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    public interface IInboxRemovingState : IQPState
    {
        event EventHandler<IInboxRemovingState, RemovingEventArgs> RemovingEvent;
        event EventHandler<IInboxRemovingState, RemovedEventArgs> RemovedEvent;
    }
}
