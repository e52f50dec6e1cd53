/*
 * Idle state of the inbox. On entry it reports the slot as Ready, unless it was built as
 * cancelled. It tracks whether the door is open from two signals and hands that flag on to the
 * scanning state. A validated slot event leads to scanning, and a validated plate event leads to
 * running.
 */
using System;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    public class InboxIdleState : InboxBaseState
    {
        /// <summary>
        /// Not readonly, because the open-completed and close-request handlers overwrite it while
        /// the state is active.
        /// </summary>
        private bool _doorOpened;
        private readonly bool _cancelled;

        public override string Name => "InboxIdleState";
        
        public InboxIdleState(bool doorOpened, bool cancelled, IInboxStateParameters parameters, IStateMessageLogger logger, IQF dispatcher, IInboxStateTransitions transitions, Func<IQPTimer> timerFactory)
            : base(parameters, logger, dispatcher, transitions, timerFactory)
        {
            _doorOpened = doorOpened;
            _cancelled = cancelled;
        }

        public override QState Enter(IQEvent qEvent)
        {
            // With cancelled set, no Ready status is sent, but entry is still logged.
            if (!_cancelled)
            {
                Parameters.Callback.SlotStatusUpdate(Parameters.Slot, Instrument.SlotLifecycleStatus.Ready);
            }
            Logger.LogMessage(qEvent, "Entering state");
            return null;
        }

        public override QState Exit(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Leaving state");
            return null;
        }

        private QState BeginScanning(IQEvent qEvent)
        {
            // Events that fail validation are dropped, and the state stays idle.
            if (qEvent.ValidateInboxEvent<SlotEvent>(Parameters, out var evt))
            {
                Logger.LogMessage(qEvent, "Starting scan");
                // The door flag is read when the event arrives, so the scanning state starts with
                // the latest open or closed value.
                Transitions.IdleToScanning(this, Create((l, p, d, t, f) => new InboxScanningState(_doorOpened, p, l, d, t, f)));
            }
            return null;
        }

        private QState AddPlate(IQEvent qEvent)
        {
            if (qEvent.ValidateInboxEvent<PlateEvent>(Parameters, out var evt))
            {
                Logger.LogMessage(qEvent, $"Ready for run");
                Transitions.IdleToRunning(this, Create((l, p, d, t, f) => new InboxRunningState(p, l, d, t, f)));
            }
            return null;
        }

        /// <summary>
        /// Any other signal has no handler here, so idle ignores it.
        /// </summary>
        public override void RegisterSignalHandlers()
        {
            RegisterSignalHandler(QpSignals.BEGIN_SCANNING, BeginScanning);
            RegisterSignalHandler(QpSignals.PROC_ADD_PLATE, AddPlate);
            RegisterSignalHandler(QpSignals.OPEN_INBOX_COMPLETED, InboxOpened);
            RegisterSignalHandler(QpSignals.CLOSE_INBOX_REQUEST, InboxClosing);
        }

        private QState InboxClosing(IQEvent arg)
        {
            // The flag clears as soon as closing is requested. It is set again only when opening
            // completes, not when opening is requested.
            _doorOpened = false;
            return null;
        }

        private QState InboxOpened(IQEvent arg)
        {
            _doorOpened = true;
            return null;
        }
    }
}
