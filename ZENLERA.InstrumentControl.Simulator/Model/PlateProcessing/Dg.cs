/*
 * Simulates the DG module as a qf4net active object with four states: initial, idle, processing
 * and halting. A chip-set request in idle records the requested slot and enters processing.
 * Processing reports chip generation and arms a timer for the configured processing time. Its done
 * signal is republished with that slot before returning to idle. An instrument error in idle or
 * processing may lead to halting, which reports an unrecoverable error and publishes DG_IN_ERROR.
 * The slot field is shared by all states and carries the request's slot from idle into processing
 * and halting.
 */
using System;
using System.Linq;
using System.Threading;
using DotNet.Utils;
using Instrument;
using qf4net;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.StateMachine;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public class Dg : QActive
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Slot of the current request; idle entry resets it to None, so it holds a real slot only
        /// between a request and the return to idle.
        /// </summary>
        private Slots _currentlyProcessingSlot = Slots.None;
        /// <summary>
        /// Static, so every Dg instance shares these chain objects; each is passed by ref to
        /// TransitionTo for one fixed source-to-target transition.
        /// </summary>
        private static QHsm.TransitionChain _initialToIdleState;
        private static QHsm.TransitionChain _idlestateToProcessingState;
        private static QHsm.TransitionChain _idleStateToHaltingState;
        private static QHsm.TransitionChain _processingstateToIdleState;
        private static QHsm.TransitionChain _processingStateToHaltingState;

        private readonly IDGStatusCallbacks _dgCallbacks;
        private readonly InstrumentControlConfig _controlConfig;
        private readonly IQPTimer _processingTimer;
        private readonly IQF _dispatcher;

        public Dg(ILogger logger,
                  InstrumentControlConfig controlConfig,
                  IDGStatusCallbacks dgCallbacks,
                  Func<IQF> dispatcher,
                  Func<IQActive, IQPTimer> timerFactory)
        {
            _logger = logger;
            _controlConfig = controlConfig;
            _dgCallbacks = dgCallbacks;
            // Both factories run once here: the timer is created for this object, and the
            // dispatcher is kept for publishing events.
            _processingTimer = timerFactory(this);
            _dispatcher = dispatcher();
        }

        protected override void InitializeStateMachine()
        {
            // Names the thread after this object, so LogMessage can prefix messages with it.
            Thread.CurrentThread.Name = ToString();
            var signals = Conversion.GetValues<QpSignals>().ToArray();
            // Subscribes to every QpSignals value except the final one in the returned list,
            // because the loop stops at Length - 1.
            for (var i = 0; i < signals.Length - 1; i++)
            {
                QF.Instance.Subscribe(this, (int) signals[i]);
            }

            InitializeState(new QState(Initial));
        }

        private QState Initial(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int) QpSignals.EntrySignal:
                {
                    _logger.LogMessage("DGHSM: Initial Entry");
                    return null;
                }

                case (int) QpSignals.Init:
                {
                    // Init moves straight to idle; the initial state handles no work signals.
                    TransitionTo(new QState(IdleState), ref _initialToIdleState);
                    return null;
                }
                    
                case (int) QpSignals.ExitSignal:
                {
                    _logger.LogMessage("DGHSM: Initial Exit");
                    return null;
                }

                default:
                {
                    LogDroppedState(qEvent);

                    // Returning TopState passes the event up to the top state, which is how each
                    // state here leaves a signal unhandled.
                    return TopState;
                }
            }
        }

        private QState IdleState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int) QpSignals.EntrySignal:
                {
                    _logger.LogMessage("DGHSM: Idle Entry");
                    // Clearing here means every entry into idle, including the return from
                    // processing, forgets the last slot.
                    _currentlyProcessingSlot = Slots.None;
                    _dgCallbacks.DGStatusUpdate(DGStatus.A_DG_IDLE);
                    return null;
                }

                case (int) QpSignals.DG_REQUEST_CHIP_SET_SIG:

                    // A request that is not a SlotEvent is still accepted, but processing then
                    // runs with Slots.None.
                    var slotQEvent = qEvent as SlotEvent;

                    _currentlyProcessingSlot = Slots.None;
                    if (slotQEvent != null)
                    {
                        _currentlyProcessingSlot = slotQEvent.Slot;
                    }

                    TransitionTo(new QState(ProcessingState), ref _idlestateToProcessingState);
                    return null;

                case (int) QpSignals.INSTRUMENT_ERROR_SIG:

                    // TryEnterHaltingState for DgModuleId decides whether to halt; the transition
                    // runs only if it invokes the callback. From idle the slot is None, so halting
                    // then publishes DG_IN_ERROR with None.
                    QActiveExtensions.TryEnterHaltingState<DgModuleId>(this, qEvent, () => TransitionTo(new QState(HaltingState), ref _idleStateToHaltingState));

                    return null;

                case (int) QpSignals.ExitSignal:
                {
                    _logger.LogMessage("DGHSM: Idle Exit");
                    return null;
                }

                default:
                {
                    LogDroppedState(qEvent);

                    return TopState;
                }
            }
        }

        private QState ProcessingState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int) QpSignals.EntrySignal:
                {
                    _logger.LogMessage("DGHSM: Processing Entry");

                    _dgCallbacks.DGStatusUpdate(DGStatus.A_DG_CHIPGEN);

                    // Tags the done signal with the current slot; DGProcessingTime is read as
                    // milliseconds, so a value of 2000 gives a two-second run.
                    _processingTimer.Arm(TimeSpan.FromMilliseconds(_controlConfig.DGProcessingTime),
                                         new SlotEvent(_currentlyProcessingSlot, QpSignals.DG_INTERNAL_CHIP_SET_DONE_SIG));
                    return null;
                }

                case (int) QpSignals.DG_INTERNAL_CHIP_SET_DONE_SIG:

                    // Publish before the transition: idle entry resets _currentlyProcessingSlot to
                    // None, so publishing afterwards would send None instead of the processed
                    // slot.
                    _dispatcher.Publish(new SlotEvent(_currentlyProcessingSlot, QpSignals.DG_INTERNAL_CHIP_SET_DONE_SIG));

                    TransitionTo(new QState(IdleState), ref _processingstateToIdleState);
                    return null;

                case (int) QpSignals.INSTRUMENT_ERROR_SIG:

                    QActiveExtensions.TryEnterHaltingState<DgModuleId>(this, qEvent, () => TransitionTo(new QState(HaltingState), ref _processingStateToHaltingState));

                    return null;

                case (int) QpSignals.ExitSignal:
                {
                    _logger.LogMessage("DGHSM: Processing Exit");
                    return null;
                }

                default:
                {
                    LogDroppedState(qEvent);

                    return TopState;
                }
            }
        }

        /// <summary>
        /// Has no transition out in this code; after entry every event goes to the default branch.
        /// </summary>
        private QState HaltingState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int) QpSignals.EntrySignal:
                {
                    _dgCallbacks.DGStatusUpdate(DGStatus.A_DG_UNRECOVERABLE_ERROR);
                    // Carries the slot being processed when the error arrived in processing, or
                    // None when it came from idle.
                    _dispatcher.Publish(new SlotEvent(_currentlyProcessingSlot, QpSignals.DG_IN_ERROR));
                    _logger.LogMessage("DGHSM: Unrecoverable Error Entry");
                    return null;
                }

                default:
                {
                    LogDroppedState(qEvent);

                    return TopState;
                }
            }
        }

        private void LogMessage(string message, bool isTrace = false)
        {
            // Prefixes each message with the thread name set in InitializeStateMachine.
            _logger.LogMessage(Thread.CurrentThread.Name + ": " + message);
        }

        private void LogDroppedState(IQEvent qEvent)
        {
            if (qEvent.QSignal < 4)
            {
                ((QSignals) qEvent.QSignal).ToString();
            }
            else
            {
                ((QpSignals) qEvent.QSignal).ToString();
            }
        }
    }
}
