/*
 * Starting state of the inbox. It logs entry and exit and waits for the internal slots-ready
 * signal. It then moves to idle with the door marked closed and not cancelled, so the idle state
 * reports the slot as Ready.
 */
using System;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    public class InboxInitialState : InboxBaseState
    {
        public InboxInitialState(IInboxStateParameters parameters, IStateMessageLogger logger, IQF dispatcher, IInboxStateTransitions transitions, Func<IQPTimer> timerFactory)
            : base(parameters, logger, dispatcher, transitions, timerFactory)
        {
        }

        public override string Name => "InboxInitialState";

        public override QState Enter(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, $"Entering state");
            return null;
        }

        public override QState Exit(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Exiting state");
            return null;
        }

        public override void RegisterSignalHandlers()
        {
            // Only the slots-ready signal is handled. Anything else arriving before it does not
            // leave this state.
            RegisterSignalHandler(QpSignals.SLOTS_INTERNAL_READY_SIG, Ready);
        }
        private QState Ready(IQEvent arg)
        {
            Logger.LogMessage(arg, $"Ready for inbox input");
            Transitions.InitialToIdle(this, Create((l, p, d, t, f) => new InboxIdleState(false, false, p, l, d, t, f)));
            return null;
        }
    }
}
