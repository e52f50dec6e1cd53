/*
 * A hierarchical state for the qf4net framework: entry, exit and event handling each return a
 * QState, and EventNotHandledEvent reports events the state did not handle.
 */
using System;
using qf4net;
using ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions;

namespace ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State
{
    public interface IQPState 
    {
        QState Enter(IQEvent qEvent);
        QState Exit(IQEvent qEvent);
        QState HandleEvent(IQEvent qEvent);

        string Name { get; }

        void RegisterSignalHandlers();

        event Data.Run.Extensions.EventHandler<IQPState,IQEvent> EventNotHandledEvent;
    }
}
