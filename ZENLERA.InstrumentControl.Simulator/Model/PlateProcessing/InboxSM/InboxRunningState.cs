/*
 * Inbox state held while the plate runs: it only logs on entry and exit, waits for PROC_PLATE_DONE
 * carrying this inbox's slot, and then moves to InboxOutboxState.
 */
using System;
using Instrument;
using qf4net;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using PriviNor.Shared;
using NLog;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    public class InboxRunningState : InboxBaseState
    {
        public InboxRunningState(IInboxStateParameters parameters, IStateMessageLogger logger, IQF dispatcher, IInboxStateTransitions transitions, Func<IQPTimer> timerFactory) : base(parameters, logger, dispatcher, transitions, timerFactory)
        {
        }

        public override string Name => "InboxRunningState";

        public override QState Enter(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Enterting run state...");
            return null;
        }

        public override QState Exit(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Exiting run state...");
            return null;
        }

        public override void RegisterSignalHandlers()
        {
            RegisterSignalHandler(QpSignals.PROC_PLATE_DONE, PlateDone);
        }

        private QState PlateDone(IQEvent arg)
        {
            // A done event for another slot, or one that is not a SlotEvent, leaves the state
            // unchanged.
            if (arg.ValidateInboxEvent(Parameters, out SlotEvent _))
            {
                Logger.LogMessage(arg, "Plate run is completed");
                Transitions.RunToOutbox(this, Create<InboxOutboxState>((l, p, d, t, f) => new InboxOutboxState(p, l, d, t, f)));
            }
            // Unlike the other handlers in these states, this returns Parameters.TopState even
            // when the event was handled.
            return Parameters.TopState;
        }
    }
}
