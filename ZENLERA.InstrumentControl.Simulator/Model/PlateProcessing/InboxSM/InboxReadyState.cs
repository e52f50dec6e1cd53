/*
 * Represents a slot holding a loaded plate that is waiting for work. A PROC_ADD_PLATE event for
 * the plate starts a run and moves to the running state. A PROC_REMOVE_PLATE event for the slot
 * marks the slot available, reports an unexpected-plate error when one is defined for this slot,
 * and moves to removing. Door open and close signals only update a flag, which is handed to the
 * removing state.
 */
using System;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Utilities;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    /// <summary>
    /// This is a ready state
    /// </summary>
    /// <remarks>Inbox state machine is defined as follow </remarks>
    /// <remarks>
    ///     Loading -> Ready    on loading call back
    ///     Ready   -> Running  on start run
    ///     Ready   -> Removing on remove plate
    ///  
    /// </remarks>
    public class InboxReadyState : InboxBaseState
    {
        /// <summary>
        /// Starts from the loading state's door flag and is then updated by door signals. It is
        /// passed on when the plate is removed.
        /// </summary>
        private bool _doorOpened;

        #region Overrides of InboxBaseState

        #region Overrides of QStateSingle

        /// <summary>
        /// State name
        /// </summary>
        public override string Name
        {
            get
            {
                return "InboxReadyState";
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public InboxReadyState(bool doorOpened, IInboxStateParameters parameters, IStateMessageLogger logger, IQF dispatcher, IInboxStateTransitions transitions, Func<IQPTimer> timerFactory)
            : base(parameters, logger, dispatcher, transitions, timerFactory)
        {
            _doorOpened = doorOpened;
        }

        /// <summary>
        /// Entry function
        /// </summary>
        /// <param name="qEvent"></param>
        /// <returns></returns>
        public override QState Enter(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Ready state entered...");

            return null;
        }

        /// <summary>
        /// Exit function
        /// </summary>
        /// <param name="qEvent"></param>
        /// <returns></returns>
        public override QState Exit(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Ready state exiting...");
            return null;
        }

        #endregion
        #endregion

        #region hsm override
        public override void RegisterSignalHandlers()
        {
            RegisterSignalHandler(QpSignals.PROC_ADD_PLATE, AddPlate);
            RegisterSignalHandler(QpSignals.PROC_REMOVE_PLATE, RemovePlate);
            RegisterSignalHandler(QpSignals.OPEN_INBOX_COMPLETED, InboxOpened);
            // The flag is cleared when the close is requested, not when it completes, matching the
            // loading state's handling.
            RegisterSignalHandler(QpSignals.CLOSE_INBOX_REQUEST, InboxClosing);
        }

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

        /// <summary>
        /// Removal validates a SlotEvent, while starting a run validates a PlateEvent. Each signal
        /// must carry the matching event type to be acted on.
        /// </summary>
        private QState RemovePlate(IQEvent qEvent)
        {
            if (qEvent.ValidateInboxEvent(Parameters, out SlotEvent eventArgs))
            {
                Logger.LogMessage(qEvent, "Begin plate removal");
                // The slot is reported available before any error or transition, so the status
                // update goes out even when an error follows.
                Parameters.Callback.SlotStatusUpdate(Parameters.Slot, SlotLifecycleStatus.Available);
                // Returns a nullable code. The error callback fires only when a code exists for
                // this slot.
                var unexpectedPlate = ErrorCodes.GetUnexpectedPlateErrorCodeForEntry(Parameters.Slot);
                if (unexpectedPlate.HasValue)
                {
                    Parameters.ErrorCallbacks.InstrumentHadError(InstrumentErrorType.UnexpectedPlate, 
                        unexpectedPlate.Value);
                }

                // Unlike the outbox paths, it passes the current door state and true to the
                // removing state.
                Transitions.LoadedToRemoving(this, Create<InboxRemovingState>((l, p, d, t, f) => new InboxRemovingState(_doorOpened, true, p, l, d, t, f)));
            }

            return null;
        }

        private QState AddPlate(IQEvent qEvent)
        {
            // Only an event for this state's plate starts the run. Any other event is ignored and
            // the state stays ready.
            if (qEvent.ValidateInboxEvent(Parameters, out PlateEvent eventArgs))
            {
                Logger.LogMessage(qEvent, "Starting plate run");
                Transitions.LoadedToRunning(this, Create<InboxRunningState>((l, p, d, t, f) => new InboxRunningState(p, l, d, t, f)));
            }

            return null;
        }
        #endregion
    }
}
