/*
 * Simulates the loading phase of one inbox slot. It stays in this phase until a plate counts as
 * inserted, the load is cancelled, or the door closes after a plate was loaded. On entry a
 * one-second repeating timer raises LoadingEvent. A one-shot timer, armed only while the door is
 * open, stands for the plate-insertion wait; when it fires the state raises LoadedEvent and moves
 * to the ready state. A nested error simulator, picked once at construction from the
 * error-simulation config for this slot, can suppress or delay that outcome. The open, close and
 * timer handlers all share the door, plate-loaded and correction-pending flags and the same
 * finished timer.
 */
using System;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions;
using ZENLERA.InstrumentControl.Simulator.Data.Utilities;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    /// <summary>
    /// This is a loading state
    /// </summary>
    /// <remarks>Inbox state machine is defined as follow </remarks>
    /// <remarks>
    ///     Idle -> Loading    on loading event
    ///     Loading -> Idle    on cancel event
    ///     Loading -> Loaded  on loaded event
    /// 
    /// </remarks>
    public class InboxLoadingState : InboxBaseState, IInboxLoadingState
    {
        /// <summary>
        /// Sentinel meaning no slot is targeted. Both CreateErrorSimulator and the wrong-slot
        /// simulator compare against it.
        /// </summary>
        private const Slots InvalidSlot = (Slots)255;

        /// <summary>
        /// Repeats every second while the state is active, so LoadingEvent keeps firing even while
        /// a simulated error holds the load back.
        /// </summary>
        private readonly IQPTimer _loadingPeriodTimer;
        /// <summary>
        /// One timer shared by two signals: LOADING_FINISHED_TIMER for the normal insertion wait
        /// and INBOX_ERROR_WAIT_COMPLETED for a pending error correction. Disarming it cancels
        /// whichever of the two is armed.
        /// </summary>
        private readonly IQPTimer _loadingFinishedTimer;
        /// <summary>
        /// Set just before moving to ready. ClosingInbox and InboxOpened use it to decide between
        /// finishing the load and re-arming the insertion wait.
        /// </summary>
        private bool _plateLoaded;
        /// <summary>
        /// Starts from the constructor argument and follows the OPEN_INBOX_COMPLETED and
        /// CLOSE_INBOX_REQUEST signals. Its value is passed on to the ready state.
        /// </summary>
        private bool _doorOpened;
        /// <summary>
        /// Set when a simulated error will be corrected after AbortLoadOnPlateWaitTime. A door
        /// reopen then re-arms the correction timer instead of the insertion wait.
        /// </summary>
        private bool _errorCorrectionPending;
        private readonly ILoadingPlateErrorSimulator _errorSimulator;

        public event EventHandler<IInboxLoadingState, LoadingEventArgs> LoadingEvent;
        public event EventHandler<IInboxLoadingState, LoadedEventArgs> LoadedEvent;
        public event EventHandler<IInboxLoadingState, LoadingAbortedEventArgs> LoadingAbortedEvent;
        public event EventHandler<IInboxLoadingState, LoadingAbortedEventArgs> LoadingAbortClearedEvent;

        /// <summary>
        /// Each Simulate method returns true when it injected an error, and the caller then skips
        /// its normal step. The Clear methods undo an injected error.
        /// </summary>
        private interface ILoadingPlateErrorSimulator
        {
            bool SimulateOnEntry(bool doorOpened);
            bool SimulateOnDoorOpen();
            bool SimulateOnPlateLoaded();
            void ClearSimulatedError();
            void ClearSimulatedErrorOnDeletePlate();
        }

        /// <summary>
        /// Picks a real simulator only when error simulation is configured, AbortLoadOnPlate is not
        /// the sentinel, and it equals this state's slot. Any other case, including an unmatched
        /// AbortLoadOnPlateType, gets the no-op simulator.
        /// </summary>
        private ILoadingPlateErrorSimulator CreateErrorSimulator()
        {
            if (Parameters.Config.ErrorSimulation != null &&
                Parameters.Config.ErrorSimulation.AbortLoadOnPlate != InvalidSlot &&
                Parameters.Config.ErrorSimulation.AbortLoadOnPlate == Parameters.Slot)
            {
                switch (Parameters.Config.ErrorSimulation.AbortLoadOnPlateType)
                {
                    case AbortLoadOnPlateType.AbortByNotInserting:
                        return new NoPlateInsertionErrorSimulator(this);
                    case AbortLoadOnPlateType.AbortByWrongOrientation:
                        return new WrongWayInsertionErrorSimulator(this);
                    case AbortLoadOnPlateType.AbortByWrongSlot:
                        return new WrongSlotInsertionErrorSimulator(this);
                }
            }

            return new NoErrorSimulation();
        }

        /// <summary>
        /// Shared helpers for the error simulators. They set or clear _errorState and raise the
        /// owning state's abort or abort-cleared events with a slot number.
        /// </summary>
        private abstract class LoadingPlateErrorSimulatorBase : ILoadingPlateErrorSimulator
        {
            protected readonly InboxLoadingState _loadingState;
            /// <summary>
            /// Static, so the count is shared by every simulator instance in the process, not kept
            /// per slot or per load.
            /// </summary>
            private static int _abortCount;
            protected bool _errorState;

            public abstract bool SimulateOnEntry(bool doorOpened);
            public abstract bool SimulateOnDoorOpen();
            public abstract bool SimulateOnPlateLoaded();
            public abstract void ClearSimulatedError();
            public abstract void ClearSimulatedErrorOnDeletePlate();

            protected LoadingPlateErrorSimulatorBase(InboxLoadingState loadingState)
            {
                _loadingState = loadingState;
            }

            /// <summary>
            /// Returns false while an error is already active. A count of 0 or 1 aborts every time.
            /// Otherwise the shared counter is incremented and the load aborts unless the counter
            /// is a multiple of the count. With a count of 3, calls 1 and 2 abort, call 3 lets the
            /// load through, then 4 and 5 abort again.
            /// </summary>
            protected bool IsTimeToAbortLoad()
            {
                if (_errorState)
                {
                    // already aborted - something not gone right somewhere
                    return false;
                }

                if (_loadingState.Parameters.Config.ErrorSimulation.AbortLoadOnPlateCount == 0 ||
                    _loadingState.Parameters.Config.ErrorSimulation.AbortLoadOnPlateCount == 1)
                {
                    return true;
                }

                _abortCount++;
                if (_abortCount % _loadingState.Parameters.Config.ErrorSimulation.AbortLoadOnPlateCount != 0)
                {
                    return true;
                }


                return false;
            }

            /// <summary>
            /// Marks the error active before raising LoadingAbortedEvent, so a repeated check in
            /// IsTimeToAbortLoad does not stack a second abort.
            /// </summary>
            protected void SimulateLoadingError(AbortLoadOnPlateType errorToSimulate, Slots specificSlot)
            {
                _errorState = true;
                _loadingState.Logger.LogMessage("Simulating load plate error abort by " + errorToSimulate);
                _loadingState.LoadingAbortedEvent?.Invoke(_loadingState,
                    new LoadingAbortedEventArgs(errorToSimulate, specificSlot));
            }

            /// <summary>
            /// Clears the error flag and raises LoadingAbortClearedEvent with the same abort type
            /// and slot that were reported.
            /// </summary>
            protected void ClearLoadingError(AbortLoadOnPlateType errorToSimulate, Slots specificSlot)
            {
                _errorState = false;
                _loadingState.Logger.LogMessage("Clearing load plate error abort by " + errorToSimulate);
                _loadingState.LoadingAbortClearedEvent?.Invoke(_loadingState,
                    new LoadingAbortedEventArgs(errorToSimulate, specificSlot));
            }

            /// <summary>
            /// Uses the state's own slot. The wrong-slot simulator calls the two-argument form to
            /// report the bad slot instead.
            /// </summary>
            protected void ClearLoadingError(AbortLoadOnPlateType errorToSimulate)
            {
                ClearLoadingError(errorToSimulate, _loadingState.Parameters.Slot);
            }

            protected void SimulateLoadingError(AbortLoadOnPlateType errorToSimulate)
            {
                SimulateLoadingError(errorToSimulate, _loadingState.Parameters.Slot);
            }
        }

        /// <summary>
        /// Used when no error is configured for this slot. Every hook returns false, so loading
        /// proceeds normally.
        /// </summary>
        private class NoErrorSimulation : ILoadingPlateErrorSimulator
        {
            #region Implementation of ILoadingPlateErrorSimulator

            public bool SimulateOnDoorOpen()
            {
                return false;
            }

            public bool SimulateOnEntry(bool doorOpened)
            {
                return false;
            }

            public bool SimulateOnPlateLoaded()
            {
                return false;
            }

            public void ClearSimulatedError()
            {
            }

            public void ClearSimulatedErrorOnDeletePlate()
            {
            }

            #endregion
        }

        /// <summary>
        /// Simulates a plate never being inserted. It disarms the insertion timer instead of
        /// raising an event, so LOADING_FINISHED_TIMER never arrives and the state waits for a
        /// cancel or a door change.
        /// </summary>
        private class NoPlateInsertionErrorSimulator : LoadingPlateErrorSimulatorBase
        {
            public NoPlateInsertionErrorSimulator(InboxLoadingState loadingState) : base(loadingState)
            {
            }

            #region Overrides of LoadingPlateErrorSimulatorBase

            /// <summary>
            /// Runs when the door opens during loading. Returning true stops InboxOpened from
            /// re-arming the insertion timer.
            /// </summary>
            public override bool SimulateOnDoorOpen()
            {
                if (IsTimeToAbortLoad())
                {
                    _loadingState.Logger.LogMessage(
                        "Disarming loading timer to simulate not inserting plate since door is opened");
                    _loadingState._loadingFinishedTimer.Disarm();
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Applies only when the door was already open on entry. With a closed door there is no
            /// timer to suppress yet, and the check moves to SimulateOnDoorOpen.
            /// </summary>
            public override bool SimulateOnEntry(bool doorOpened)
            {
                if (doorOpened && IsTimeToAbortLoad())
                {
                    _loadingState.Logger.LogMessage(
                        "Disarming loading timer to simulate not inserting plate since door is opened on entry");
                    _loadingState._loadingFinishedTimer.Disarm();
                    return true;
                }

                return false;
            }

            public override bool SimulateOnPlateLoaded()
            {
                return false;
            }

            /// <summary>
            /// Only resets the flag and logs. This simulator raises no abort event, so no cleared
            /// event is raised either.
            /// </summary>
            public override void ClearSimulatedError()
            {
                _errorState = false;
                _loadingState.Logger.LogMessage("Clearing load plate error abort by not inserting");
            }

            public override void ClearSimulatedErrorOnDeletePlate()
            {
            }

            #endregion
        }

        /// <summary>
        /// Lets the insertion timer run, then reports a wrong-orientation abort at the moment the
        /// plate would count as loaded.
        /// </summary>
        private class WrongWayInsertionErrorSimulator : LoadingPlateErrorSimulatorBase
        {
            public WrongWayInsertionErrorSimulator(InboxLoadingState loadingState) : base(loadingState)
            {
            }

            #region Overrides of LoadingPlateErrorSimulatorBase

            public override bool SimulateOnDoorOpen()
            {
                return false;
            }

            public override bool SimulateOnEntry(bool doorOpened)
            {
                return false;
            }

            /// <summary>
            /// A true result makes LoadingFinished skip LoadedEvent. It then arms the correction
            /// timer if AbortLoadOnPlateWaitTime is nonzero.
            /// </summary>
            public override bool SimulateOnPlateLoaded()
            {
                if (IsTimeToAbortLoad())
                {
                    SimulateLoadingError(AbortLoadOnPlateType.AbortByWrongOrientation);
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Called from LoadWaitInErrorTimeExpired once the correction wait ends, just before
            /// LoadedEvent is raised.
            /// </summary>
            public override void ClearSimulatedError()
            {
                ClearLoadingError(AbortLoadOnPlateType.AbortByWrongOrientation);
            }

            public override void ClearSimulatedErrorOnDeletePlate()
            {
                // this one needs to have been cleared to allow deletion of the plate....
            }

            #endregion
        }

        /// <summary>
        /// Simulates a plate that lands in the neighbouring slot by reporting the abort with the
        /// next slot number.
        /// </summary>
        private class WrongSlotInsertionErrorSimulator : LoadingPlateErrorSimulatorBase
        {
            /// <summary>
            /// Holds the slot reported in the abort, so the cleared event can name the same slot.
            /// </summary>
            private Slots _randomBadSlot = InvalidSlot;

            public WrongSlotInsertionErrorSimulator(InboxLoadingState loadingState) : base(loadingState)
            {
            }

            #region Overrides of LoadingPlateErrorSimulatorBase

            public override bool SimulateOnDoorOpen()
            {
                return false;
            }

            public override bool SimulateOnEntry(bool doorOpened)
            {
                return false;
            }

            public override bool SimulateOnPlateLoaded()
            {
                if (IsTimeToAbortLoad())
                {
                    var curSlot = _loadingState.Parameters.Slot;
                    // Only slots numbered below 4 have a next slot to report. For slot 2 the abort
                    // names slot 3. For slot 4 or higher no error is raised and the load completes
                    // normally.
                    if ((int) curSlot < 4)
                    {
                        _randomBadSlot = (Slots) (curSlot + 1);
                        _loadingState.Logger.LogMessage(
                            $"Simulating bad slot event... instead of sending slot {_loadingState.Parameters.Slot}, sending {_randomBadSlot}");

                        SimulateLoadingError(_loadingState.Parameters.Config.ErrorSimulation.AbortLoadOnPlateType,
                            _randomBadSlot);
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Raises the cleared event for the remembered bad slot, then resets it to the
            /// sentinel.
            /// </summary>
            public override void ClearSimulatedError()
            {
                ClearLoadingError(AbortLoadOnPlateType.AbortByWrongSlot, _randomBadSlot);
                _randomBadSlot = InvalidSlot;
            }

            /// <summary>
            /// Cancelling the load also withdraws the wrong-slot error, so listeners see it cleared
            /// before the state goes back to idle.
            /// </summary>
            public override void ClearSimulatedErrorOnDeletePlate()
            {
                ClearSimulatedError();
            }

            #endregion
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public InboxLoadingState(bool doorOpened, IInboxStateParameters parameters,
            IStateMessageLogger logger, IQF dispatcher, IInboxStateTransitions transitions,
            Func<IQPTimer> timerFactory) : base(parameters, logger, dispatcher, transitions, timerFactory)
        {
            // Separate timers let the per-second period and the one-shot insertion wait be armed
            // and disarmed independently.
            _loadingFinishedTimer = timerFactory();
            _loadingPeriodTimer = timerFactory();

            _doorOpened = doorOpened;
            // Must run after the base constructor, because it reads Parameters.Config and
            // Parameters.Slot.
            _errorSimulator = CreateErrorSimulator();
        }

        #region Overrides of QStateSingle

        /// <summary>
        /// State name
        /// </summary>
        public override string Name
        {
            get
            {
                return "InboxLoadingState";
            }
        }

        /// <summary>
        /// Entry function
        /// </summary>
        /// <param name="qEvent"></param>
        /// <returns></returns>
        public override QState Enter(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Entering state");
            // The periodic event carries the slot, while the finished timer's event carries the
            // plate. Each handler validates its own event type.
            _loadingPeriodTimer.Repeating(TimeSpan.FromSeconds(1), new SlotEvent(Parameters.Slot, QpSignals.LOADING_PERIOD_TIMER));
            // The simulator runs before the door check. The no-insertion simulator disarms the
            // finished timer and returns true, so it is not armed here.
            if (_errorSimulator.SimulateOnEntry(_doorOpened))
            {
                Logger.LogMessage(qEvent, $"Found abort load on entry for plate {Parameters.Config.ErrorSimulation.AbortLoadOnPlate}, not arming finished timer");
                return null;
            }

            if (_doorOpened)
            {
                // PlateLoadWaitTime is read as seconds. The error correction wait below is read as
                // milliseconds.
                _loadingFinishedTimer.Arm(TimeSpan.FromSeconds(Parameters.Config.PlateLoadWaitTime), new InboxEvent(Parameters.Plate,
                    QpSignals.LOADING_FINISHED_TIMER));
            }
            else
            {
                Logger.LogMessage(qEvent, "Not arming plate insertion timer since the door is closed!");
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
            Logger.LogMessage(qEvent, "Exiting state");
            // Both timers are disarmed so no loading or correction signal reaches a later state.
            _loadingFinishedTimer.Disarm();
            _loadingPeriodTimer.Disarm();
            return null;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Raises LoadingEvent once per period tick, only for a SlotEvent that matches this state's
        /// parameters.
        /// </summary>
        private QState LoadingPeriod(IQEvent qEvent)
        {
            if (qEvent.ValidateInboxEvent(Parameters, out SlotEvent eventArgs))
            {
                LoadingEvent?.Invoke(this, new LoadingEventArgs(eventArgs.Slot));
            }

            return null;
        }

        /// <summary>
        /// Ends the insertion wait. If no error is injected, it raises LoadedEvent, marks the plate
        /// loaded and moves to ready with the current door state. If an error was injected, it
        /// either arms the correction wait or, when that wait is 0, stays in loading with the error
        /// active.
        /// </summary>
        private QState LoadingFinished(IQEvent qEvent)
        {
            if (qEvent.ValidateInboxEvent(Parameters, out InboxEvent eventArgs))
            {
                if (!_errorSimulator.SimulateOnPlateLoaded())
                {
                    LoadedEvent?.Invoke(this, new LoadedEventArgs(Parameters.Slot));
                    _plateLoaded = true;
                    Logger.LogMessage(qEvent, "Loading period ended... moving to ready since plate was inserted correctly");
                    // go to the next state - ready
                    Transitions.LoadingToLoaded(this, Create<InboxReadyState>((l, p, d, t, f) =>
                        new InboxReadyState(_doorOpened, p, l, d, t, f)));
                }
                else if (Parameters.Config.ErrorSimulation.AbortLoadOnPlateWaitTime != 0)
                {
                    // The finished timer is reused with a different signal, so the correction
                    // reaches LoadWaitInErrorTimeExpired rather than this handler. For example,
                    // 500 means the plate is corrected half a second later.
                    Logger.LogMessage(qEvent, $"Will correct plate in {Parameters.Config.ErrorSimulation.AbortLoadOnPlateWaitTime} ms...");
                    _errorCorrectionPending = true;
                    _loadingFinishedTimer.Arm(TimeSpan.FromMilliseconds(Parameters.Config.ErrorSimulation.AbortLoadOnPlateWaitTime),
                        new InboxEvent(Parameters.Plate, QpSignals.INBOX_ERROR_WAIT_COMPLETED));
                }
            }

            return null;
        }

        /// <summary>
        /// A plate removal during loading reports the slot as available and empty, withdraws any
        /// wrong-slot error, and returns to idle.
        /// </summary>
        private QState Cancel(IQEvent qEvent)
        {
            if (qEvent.ValidateInboxEvent(Parameters, out SlotEvent eventArgs))
            {
                _plateLoaded = false;
                Logger.LogMessage(qEvent, "Loading Cancelled... going back to idle");
                Parameters.Callback.SlotStatusUpdate(Parameters.Slot, SlotLifecycleStatus.Available);
                Parameters.Callback.PlateStatusUpdate(Parameters.Slot, PlateStatus.NoPlate);
                _errorSimulator.ClearSimulatedErrorOnDeletePlate();
                Transitions.LoadingToIdle(this, Create<InboxIdleState>((l, p, d, t, f) => new InboxIdleState(true, true, p, l, d, t, f)));
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Each signal maps to the handler that owns it here. The error-wait signal uses the typed
        /// overload, which casts the event to InboxEvent before validation.
        /// </summary>
        public override void RegisterSignalHandlers()
        {
            RegisterSignalHandler(QpSignals.LOADING_PERIOD_TIMER, LoadingPeriod);
            RegisterSignalHandler(QpSignals.LOADING_FINISHED_TIMER, LoadingFinished);
            RegisterSignalHandler(QpSignals.PROC_REMOVE_PLATE, Cancel);
            RegisterSignalHandler(QpSignals.CLOSE_INBOX_REQUEST, ClosingInbox);
            RegisterSignalHandler(QpSignals.CLOSE_INBOX_COMPLETED, InboxClosed);
            RegisterSignalHandler(QpSignals.OPEN_INBOX_COMPLETED, InboxOpened);
            this.RegisterSignalHandler<InboxEvent>(QpSignals.INBOX_ERROR_WAIT_COMPLETED,
                q => q as InboxEvent, LoadWaitInErrorTimeExpired);
        }

        /// <summary>
        /// Finishes a load delayed by a simulated error. It clears the error, which raises the
        /// cleared event where the simulator has one, then follows the same path to ready as a
        /// normal load.
        /// </summary>
        private QState LoadWaitInErrorTimeExpired(InboxEvent arg)
        {
            if (arg.ValidateInboxEvent(Parameters))
            {
                _errorSimulator.ClearSimulatedError();
                LoadedEvent?.Invoke(this, new LoadedEventArgs(Parameters.Slot));
                _plateLoaded = true;
                Logger.LogMessage(arg, "Loading error corrected... moving to ready state");
                // go to the next state - ready
                Transitions.LoadingToLoaded(this, Create<InboxReadyState>((l, p, d, t, f) =>
                    new InboxReadyState(_doorOpened, p, l, d, t, f)));
            }

            return null;
        }

        /// <summary>
        /// On a door open, the checks run in order of priority: a simulated no-insertion, then a
        /// pending correction, then the normal insertion wait if no plate is loaded yet.
        /// </summary>
        private QState InboxOpened(IQEvent arg)
        {
            Logger.LogMessage(arg, "Arming plate insertion timer due to door being opened...");
            _doorOpened = true;
            if (_errorSimulator.SimulateOnDoorOpen())
            {
                Logger.LogMessage(arg,
                    $"Found abort load on plate during door open for plate {Parameters.Config.ErrorSimulation.AbortLoadOnPlate} , not arming finished timer");
                return null;
            }

            // A close may have disarmed the correction timer, so it is re-armed with the full
            // AbortLoadOnPlateWaitTime rather than resuming the remaining time.
            if (_errorCorrectionPending)
            {
                _loadingFinishedTimer.Arm(TimeSpan.FromMilliseconds(Parameters.Config.ErrorSimulation.AbortLoadOnPlateWaitTime),
                    new InboxEvent(Parameters.Plate, QpSignals.INBOX_ERROR_WAIT_COMPLETED));
                return null;
            }

            if (!_plateLoaded)
            {
                _loadingFinishedTimer.Arm(TimeSpan.FromSeconds(Parameters.Config.PlateLoadWaitTime),
                    new InboxEvent(Parameters.Plate, QpSignals.LOADING_FINISHED_TIMER));
            }
            else
            {
                Logger.LogMessage("Not rearming plate load timer since the plate is already loaded!");
            }

            return null;
        }

        /// <summary>
        /// Takes no action, because the door flag was already cleared when the close was requested.
        /// </summary>
        private QState InboxClosed(IQEvent arg)
        {
            return null;
        }

        /// <summary>
        /// Clears the door flag before any transition, so the ready state is created with the door
        /// closed.
        /// </summary>
        private QState ClosingInbox(IQEvent arg)
        {
            Logger.LogMessage(arg, "Door is closing... checking for plate inserted");
            _doorOpened = false;
            if (_plateLoaded)
            {
                Logger.LogMessage(arg, "Plate has been loaded and doors are closed, going into a ready state");
                // go to the next state - ready
                Transitions.LoadingToLoaded(this, Create<InboxReadyState>((l, p, d, t, f) =>
                    new InboxReadyState(_doorOpened, p, l, d, t, f)));

            }

            // Disarming here stops the insertion wait or a pending correction while the door is
            // shut. InboxOpened arms it again.
            _loadingFinishedTimer.Disarm();
            return null;
        }
    }
}
