/*
 * Models a slot whose plate sits in the outbox, waiting to be taken. It moves to the removing
 * state when a PROC_REMOVE_PLATE event arrives for this slot. If PlateOutboxTime is nonzero, it
 * also does so on its own after that many milliseconds. Both paths build the removing state with
 * the same two false flags.
 */
using System;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    /// <summary>
    /// This is a outbox state
    /// </summary>
    /// <remarks>Inbox state machine is defined as follow </remarks>
    /// <remarks>
    ///     Loading -> Outbox    on plate removal
    ///     Outbox  -> Removing  on plate removal
    /// 
    /// </remarks>
    public class InboxOutboxState : InboxBaseState
    {
        private readonly IQPTimer _outboxWaitTimer;

        /// <summary>
        /// Constructor
        /// </summary>
        public InboxOutboxState(IInboxStateParameters parameters, IStateMessageLogger logger, IQF dispatcher,
            IInboxStateTransitions transitions, Func<IQPTimer> timerFactory)
            : base(parameters, logger, dispatcher, transitions, timerFactory)
        {
            // A single one-shot timer, armed on entry only when automatic removal is configured.
            _outboxWaitTimer = timerFactory();
        }

        #region Overrides of QStateSingle

        /// <summary>
        /// State name
        /// </summary>
        public override string Name
        {
            get
            {
                return "InboxOutboxState";
            }
        }

        /// <summary>
        /// Entry function
        /// </summary>
        /// <param name="qEvent"></param>
        /// <returns></returns>
        public override QState Enter(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Entering outbox state...");
            // A PlateOutboxTime of 0 turns off automatic removal, so the plate leaves only on an
            // explicit remove request.
            if (Parameters.Config.PlateOutboxTime != 0)
            {
                _outboxWaitTimer.Arm(TimeSpan.FromMilliseconds(Parameters.Config.PlateOutboxTime),
                    new SlotEvent(Parameters.Slot, QpSignals.OUTBOX_FINISHED_TIMER));
            }
            return null;
        }

        /// <summary>
        /// Exit function
        /// </summary>
        /// <param name="qEvent"></param>
        /// <returns></returns>
        public override QState Exit(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Exiting outbox state...");
            // Disarming on exit keeps a late OUTBOX_FINISHED_TIMER from reaching the state after a
            // manual removal.
            _outboxWaitTimer.Disarm();
            return null;
        }

        #endregion

        #region hsm override
        public override void RegisterSignalHandlers()
        {
            RegisterSignalHandler(QpSignals.PROC_REMOVE_PLATE, RemovePlate);
            RegisterSignalHandler(QpSignals.OUTBOX_FINISHED_TIMER ,TimerFinished);
        }

        /// <summary>
        /// Automatic removal path. It only acts on a SlotEvent that matches this slot.
        /// </summary>
        private QState TimerFinished(IQEvent arg)
        {
            if (arg.ValidateInboxEvent(Parameters, out SlotEvent inboxEvent))
            {
                Logger.LogMessage(arg, "Plate removed from outbox from simulated timer");
                Transitions.OutboxToRemoving(this, Create<InboxRemovingState>((l, p, d, t, f) => new InboxRemovingState(false, false, p, l, d, t, f)));
                // After requesting the transition, it publishes a PROC_REMOVE_PLATE event for this
                // slot, the same signal a manual removal carries.
                Dispatcher.Publish(new SlotEvent(Parameters.Slot, QpSignals.PROC_REMOVE_PLATE));
            }

            return null;
        }

        /// <summary>
        /// Manual removal path. It makes the same transition as the timer path but publishes
        /// nothing further.
        /// </summary>
        private QState RemovePlate(IQEvent arg)
        {
            if (arg.ValidateInboxEvent(Parameters, out SlotEvent inboxEvent))
            {
                Logger.LogMessage(arg, "Plate removed from input message");
                Transitions.OutboxToRemoving(this, Create<InboxRemovingState>((l, p , d, t, f) => new InboxRemovingState(false, false, p, l, d, t, f)));
            }

            return null;
        }

        #endregion
    }
}
