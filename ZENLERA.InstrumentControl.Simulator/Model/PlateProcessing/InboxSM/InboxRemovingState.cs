/*
 * Inbox state that times a plate's removal from its slot. Entry starts a 2-second repeating timer,
 * each tick raising RemovingEvent, and a one-shot timer after Config.PlateLoadWaitTime seconds
 * that raises RemovedEvent and moves to InboxIdleState; exit disarms both. Door signals only
 * update _doorOpened, which is passed on to the idle state together with the cancelled flag from
 * the constructor. Events for another slot, or of the wrong event type, are ignored.
 */
using System;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions;
using qf4net;
using PriviNor.Shared;
using NLog;
using ZENLERA.InstrumentControl.Simulator.Data.Utilities;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    public class InboxRemovingState : InboxBaseState, IInboxRemovingState
    {
        private readonly IQPTimer _removingPeriodTimer;
        private readonly IQPTimer _removingFinishedTimer;
        /// <summary>
        /// Fixed at construction; when true, finishing the removal also reports REMOVED and clears
        /// the slot's unexpected-plate error.
        /// </summary>
        private readonly bool _cancelled;
        /// <summary>
        /// Set from the constructor and changed by door signals during removal, so the idle state
        /// receives the latest door position.
        /// </summary>
        private bool _doorOpened;

        public event EventHandler<IInboxRemovingState, RemovingEventArgs> RemovingEvent;
        public event EventHandler<IInboxRemovingState, RemovedEventArgs> RemovedEvent;

        public InboxRemovingState(bool doorOpened, bool cancelled, IInboxStateParameters parameters, IStateMessageLogger logger, IQF dispatcher, IInboxStateTransitions transitions, Func<IQPTimer> timerFactory) : base(parameters, logger, dispatcher, transitions, timerFactory)
        {
            _removingPeriodTimer = timerFactory();
            _removingFinishedTimer = timerFactory();
            _cancelled = cancelled;
            _doorOpened = doorOpened;
        }

        public override string Name => "InboxRemovingState";

        public override QState Enter(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Entering Removing State...");
            // The tick carries Plate.SlotNumber and the finish event carries the plate itself;
            // both must match Parameters.Slot to pass validation.
            _removingPeriodTimer.Repeating(TimeSpan.FromSeconds(2), new SlotEvent(Parameters.Plate.SlotNumber, QpSignals.REMOVING_PERIOD_TIMER));
            _removingFinishedTimer.Arm(TimeSpan.FromSeconds(Parameters.Config.PlateLoadWaitTime), new InboxEvent(Parameters.Plate, QpSignals.REMOVING_FINISHED_TIMER));
            return null;
        }

        public override QState Exit(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Exiting Removing State...");
            _removingFinishedTimer.Disarm();
            _removingPeriodTimer.Disarm();
            return null;
        }

        public override void RegisterSignalHandlers()
        {
            RegisterSignalHandler(QpSignals.REMOVING_PERIOD_TIMER, RemovingPeriod);
            RegisterSignalHandler(QpSignals.REMOVING_FINISHED_TIMER, RemovingFinished);
            RegisterSignalHandler(QpSignals.OPEN_INBOX_COMPLETED, InboxOpened);
            RegisterSignalHandler(QpSignals.CLOSE_INBOX_REQUEST, InboxClosing);
        }
        
        private QState RemovingFinished(IQEvent arg)
        {
            if (arg.ValidateInboxEvent(Parameters, out InboxEvent inboxEvent))
            {
                RemovedEvent?.Invoke(this, new RemovedEventArgs(inboxEvent.Slot));
                Logger.LogMessage(arg, "Inbox going back to idleness");
                // Example: a cancelled plate in a slot that has an unexpected-plate error code
                // reports REMOVED and then clears that error; if there is no such code, the clear
                // is skipped.
                if (_cancelled)
                {
                    Parameters.Callback.PlateStatusUpdate(Parameters.Slot, PlateStatus.REMOVED);
                    var error = ErrorCodes.GetUnexpectedPlateErrorCodeForEntry(Parameters.Slot);
                    if (error != null)
                    {
                        Parameters.ErrorCallbacks.InstrumentErrorCleared(error.Value);
                    }
                }
                // The lambda receives the base class's dependencies and adds the current door flag
                // and cancelled flag.
                Transitions.RemovingToIdle(this, Create<InboxIdleState>((l,p,d,t,f) => new InboxIdleState(_doorOpened, _cancelled, p, l, d, t, f)));
            }
            return null;
        }

        private QState RemovingPeriod(IQEvent arg)
        {
            if (arg.ValidateInboxEvent(Parameters, out SlotEvent _))
            {
                RemovingEvent?.Invoke(this, new RemovingEventArgs(Parameters.Slot));
            }
            return null;
        }

        /// <summary>
        /// Counts the door as closed as soon as closing is requested, whereas InboxOpened waits for
        /// OPEN_INBOX_COMPLETED.
        /// </summary>
        private QState InboxClosing(IQEvent arg)
        {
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
