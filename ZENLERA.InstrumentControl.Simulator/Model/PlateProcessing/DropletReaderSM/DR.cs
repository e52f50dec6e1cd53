/*
 * Simulates the droplet reader module as a qf4net active object: a hierarchical state machine
 * walks one plate through exchange, reading and pickup in response to published signals, and
 * reports status through IDRStatusCallbacks. The normal cycle is Initial, Idle, WaitingForPlate,
 * ExchangingPlate, PlateExchanged, Processing, ProcessingCompleted, WaitingForPlatePickup,
 * PlatePickedUp and back to Idle, each move driven by a DRIC_* or DR_* signal. Wells are read
 * outside the state handler by the async ProcessCurrentPlate, which runs droplet reader steps well
 * by well and reports completion by publishing DRIC_PLATE_AQUIRED back to the machine. The handler
 * and that async work share the current slot and plate, an error callback that cancels the
 * reading, and a reset flag guarded by a lock. An injected module error can move any state except
 * Initial and Halting into HaltingState, which handles only its Entry signal.
 */
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.StateMachine;
using System;
using System.Linq;
using System.Threading;
using DotNet.Utils;
using qf4net;
using Instrument;
using ILogger = ZENLERA.InstrumentControl.Simulator.Data.Interfaces.ILogger;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{
    public class Dr : QActive
    {
        /// <summary>
        /// Each chain is passed by ref to TransitionTo, which stores the computed path on first use
        /// and reuses it after that. Because the fields are static, every Dr instance shares them.
        /// There is one field per source and target pair, so a new transition needs its own field.
        /// </summary>
        private static QHsm.TransitionChain _initialToIdleState;
        private static QHsm.TransitionChain _idlestateToWaitingForPlateState;
        private static QHsm.TransitionChain _idlestateToHalting;
        private static QHsm.TransitionChain _waitingforplatestateToExchangingPlateState;
        private static QHsm.TransitionChain _waitingforplatestateToHalting;
        private static QHsm.TransitionChain _exchangingplatestateToPlateExchangedState;
        private static QHsm.TransitionChain _exchangingplatestateToHalting;
        private static QHsm.TransitionChain _plateexchangedstateToProcessingState;
        private static QHsm.TransitionChain _plateExchangedToProcessingCompletedState;
        private static QHsm.TransitionChain _plateexchangedstateToHalting;
        private static QHsm.TransitionChain _processingstateToProcessingCompletedState;
        private static QHsm.TransitionChain _processingstateToHalting;
        private static QHsm.TransitionChain _processingcompletedstateToWaitingForPlatePickupState;
        private static QHsm.TransitionChain _processingcompletedstateToHalting;
        private static QHsm.TransitionChain _waitingforplatepickupstateToPlatePickedUp;
        private static QHsm.TransitionChain _waitingforplatepickupstateToHalting;
        private static QHsm.TransitionChain _platepickedupToIdleState;
        private static QHsm.TransitionChain _platepickedupToHalting;

        private readonly IDRStatusCallbacks _drCallbacks;
        private readonly ILogger _logger;
        private readonly InstrumentControlConfig _controlConfig;
        private readonly Func<IQActive, Data.Interfaces.State.IQPTimer> _timerFactory;
        private readonly IQF _dispatcher;
        /// <summary>
        /// ProcessCurrentPlate sets this for the plate being read, and ProcessingState invokes it
        /// on an injected module error. Invoking it cancels that plate's token, and the reading
        /// steps check that token.
        /// </summary>
        private Action _instrumentError;
        private readonly IPlateRunner _plateRunner;
        /// <summary>
        /// Stored on DR_AQUIRE_PLATE and published again on Processing entry. _currentSlot is also
        /// the slot HaltingState reports in DR_IN_ERROR, so before any plate arrives it holds the
        /// enum's default value.
        /// </summary>
        private Instrument.Slots _currentSlot;
        private Data.Run.PlateInfo _currentPlate;
        /// <summary>
        /// Set by DR_INTERRUPT_WELL_WRITE in ProcessingState, and read and cleared by the reading
        /// steps through the checkResetWell and resetCheck delegates. Every access goes through
        /// _resetWellReadingLock.
        /// </summary>
        private bool _resetWellReading;
        private readonly object _resetWellReadingLock = new object();    // because this is cross thread

        public Dr(ILogger logger, InstrumentControlConfig controlConfig, IDRStatusCallbacks drCallbacks, IPlateRunner plateRunner, Func<IQF> dispatcher, Func<IQActive, Data.Interfaces.State.IQPTimer> timerFactory)
        {
            _logger = logger;
            _controlConfig = controlConfig;
            _drCallbacks = drCallbacks;
            _plateRunner = plateRunner;
            // The dispatcher factory is called once here, and the resulting IQF is used for every
            // publish. The subscriptions in InitializeStateMachine go through QF.Instance instead.
            _dispatcher = dispatcher();
            _timerFactory = timerFactory;
        }

        public void IdleState_Entry(IQEvent qEvent)
        {
            // Runs on each entry into Idle, including the return from PlatePickedUp, so Idle is
            // reported once per plate cycle.
            _drCallbacks.DRStatusCallbacks(Instrument.DRStatus.Idle);
        }

        protected override void InitializeStateMachine()
        {
            // This function only called the first time an object is started; therefore, the state machine being initialized
            //  here is using the main dispatcher
            Thread.CurrentThread.Name = ToString();
            // Subscribe the QSignals, with the exception of SlotEvent, this must be subscribed with the swtich in the subscribing object, or other modules could get erroneous SlotEvents
            var dr_signals = Conversion.GetValues<QpSignals>().ToArray();

            // The loop stops one short of the array length, so the last value GetValues returns is
            // not subscribed. Every other QpSignals value is subscribed, including signals this
            // machine has no case for.
            for (var i = 0; i < dr_signals.Length - 1; ++i)
            {
                QF.Instance.Subscribe(this, (int)dr_signals[i]);
            }

            // Starts the machine in Initial, which stays put until DRIC_READY arrives.
            InitializeState(Initial);
        }

        #region models 

        // The Initial models describes the state machine’s behavior upon instantiation. 
        // It is a mechanical process that causes the intended initial state configuration 
        // and executes the initial transition. In most cases, Initial should transition to some simple state.
        private QState Initial(IQEvent qEvent)
        {
            // Returning null marks a signal as handled. Returning TopState hands it to the parent
            // state, which is how each state ignores signals it has no case for. Cases that call
            // TransitionTo return null straight after it.
            switch (qEvent.QSignal)
            {
                case (int)QSignals.Entry:
                {
                    LogMessage("Initial: Entry");
                    break;
                }

                // DRIC_READY is the only signal that leaves Initial. Entry and Exit only log, and
                // every other signal falls through to TopState.
                case (int)QpSignals.DRIC_READY:
                {
                    LogMessage("Initial: DRIC READY");
                    TransitionTo(IdleState, ref _initialToIdleState); // transitions state from Initial to Idle
                    return null;
                }

                case (int)QSignals.Exit:
                {
                    LogMessage("Initial: Exit");
                    break;
                }

                default:
                {
                    return TopState;
                }
            }

            return null;
        }

        private QState IdleState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QSignals.Entry:
                {
                    LogMessage("Idle: Entry");
                    IdleState_Entry(qEvent);
                    break;
                }

                case (int)QpSignals.DRIC_PLATE_EXCHANGE:
                {
                    LogMessage("Idle: DRIC PLATE EXCHANGE");
                    TransitionTo(WaitingForPlateState, ref _idlestateToWaitingForPlateState);
                    return null;
                }

                case (int)QpSignals.InjectModuleError:
                {
                    LogMessage("Idle: Instrument Module Error Injected");
                    // The event and the transition are passed as a callback to
                    // TryEnterHaltingState<DrModuleId>, and that call decides whether the move to
                    // HaltingState happens. Every state uses this pattern; Processing also acts on
                    // the returned bool.
                    this.TryEnterHaltingState<DrModuleId>(qEvent, () => TransitionTo(HaltingState, ref _idlestateToHalting));
                    break;
                }

                case (int)QSignals.Exit:
                {
                    LogMessage("Idle: Exit");
                    break;
                }

                default:
                {
                    return TopState;
                }
            }
            return null;
        }

        /// <summary>
        /// Reached from Idle on DRIC_PLATE_EXCHANGE; this state waits for DRIC_PLATE_EXCHANGE_DONE.
        /// WaitingForPlatePickup handles the same DONE signal with a different target, so its
        /// effect depends on the current state.
        /// </summary>
        private QState WaitingForPlateState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QSignals.Entry:
                {
                    LogMessage("WaitingForPlate: Entry");
                    break;
                }

                case (int)QpSignals.DRIC_PLATE_EXCHANGE_DONE:
                {
                    LogMessage("WaitingForPlate: DRIC PLATE EXCHANGE DONE");
                    TransitionTo(ExchangingPlateState, ref _waitingforplatestateToExchangingPlateState);
                    return null;
                }

                case (int)QpSignals.InjectModuleError:
                {
                    LogMessage("WaitingForPlate: Instrument Module Error Injected");
                    this.TryEnterHaltingState<DrModuleId>(qEvent, () => TransitionTo(HaltingState, ref _waitingforplatestateToHalting));
                    break;
                }

                case (int)QSignals.Exit:
                {
                    LogMessage("WaitingForPlate: Exit");
                    break;
                }

                default:
                {
                    return TopState;
                }
            }
            return null;
        }

        private QState ExchangingPlateState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QSignals.Entry:
                {
                    LogMessage("ExchangingPlate: Entry");
                    break;
                }

                case (int)QpSignals.DRIC_READY:
                {
                    // DRIC_READY here leads to PlateExchanged; the same signal also leaves Initial
                    // and PlatePickedUp.
                    LogMessage("ExchangingPlate: DRIC READY");
                    TransitionTo(PlateExchangedState, ref _exchangingplatestateToPlateExchangedState);
                    return null;
                }

                case (int) QpSignals.InjectModuleError:
                {
                    LogMessage("ExchangingPlate: Instrument Module Error Injected");   
                    this.TryEnterHaltingState<DrModuleId>(qEvent, () => TransitionTo(HaltingState, ref _exchangingplatestateToHalting));
                    break;
                }

                case (int)QSignals.Exit:
                {
                    LogMessage("ExchangingPlate: Exit");
                    break;
                }

                default:
                {
                    return TopState;
                }
            }
            return null;
        }

        private QState PlateExchangedState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QSignals.Entry:
                {
                    LogMessage("PlateExchanged: Entry");
                    break;
                }

                case (int)QpSignals.DR_AQUIRE_PLATE:
                {
                    // receive plate and load currentfile, run simulation...
                    if (qEvent is PlateEvent processPlateEvent)
                    {
                        _currentSlot = processPlateEvent.Slot;
                        _currentPlate = processPlateEvent.Plate;
                        LogMessage("PlateExchanged: DR AQUIRE PLATE");
                        TransitionTo(ProcessingState, ref _plateexchangedstateToProcessingState);
                    }
                    else
                    {
                        LogMessage("PlateExchanged: Incorrect message for DR AQUIRE PLATE... quitting plate");
                        
                        // Without a plate event there is no slot, so Slots.MaxSlots is used. The
                        // machine then goes straight to ProcessingCompleted, skipping Processing,
                        // and that state has no case for DRIC_PLATE_AQUIRED.
                        _dispatcher.Publish(new SlotEvent(Instrument.Slots.MaxSlots, QpSignals.DRIC_PLATE_AQUIRED));
                        TransitionTo(ProcessingCompletedState, ref _plateExchangedToProcessingCompletedState);
                    }
                    return null;
                }

                case (int) QpSignals.InjectModuleError:
                {
                    LogMessage("PlateExchanged: Instrument Module Error Injected");
                    this.TryEnterHaltingState<DrModuleId>(qEvent, () => TransitionTo(HaltingState, ref _plateexchangedstateToHalting));
                    break;
                }

                case (int)QSignals.Exit:
                {
                    LogMessage("PlateExchanged: Exit");
                    break;
                }

                default:
                {
                    return TopState;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads every well of the plate in order, then publishes DRIC_PLATE_AQUIRED for the
        /// plate's slot, which ProcessingState handles by moving to ProcessingCompleted. Being
        /// async void, it returns to the state handler at its first await and the reading carries
        /// on asynchronously. Meanwhile the machine keeps dispatching signals such as
        /// DR_INTERRUPT_WELL_WRITE and InjectModuleError.
        /// </summary>
        private async void ProcessCurrentPlate(BeginAcquirePlateEvent plateEvent)
        {
            using (var instrumentErrorCancellation = new CancellationTokenSource())
            {
                // Replaced for each plate. ProcessingState calls it on an injected error to cancel
                // the token given to the step factory, so the running steps see the cancellation
                // through their error token.
                _instrumentError = () =>
                {
                    instrumentErrorCancellation.Cancel();
                    // no need to send anything out because this error is only raised in response to events
                    // coming from the instrument state machines and dsp, those state machines will 
                    // post out the stop errors.
                };

                // These two delegates give the steps locked read and clear access to
                // _resetWellReading. ProcessingState sets the flag from the state machine's thread
                // while the steps run after awaits.
                Func<bool> checkResetWell = () =>
                {
                    lock (_resetWellReadingLock)
                    {
                        return _resetWellReading;
                    }
                };

                Action resetCheck = () =>
                {
                    lock (_resetWellReadingLock)
                    {
                        _resetWellReading = false;
                    }
                };
                // With no wells, both loops are skipped and DRIC_PLATE_AQUIRED is published at
                // once. The check is needed because the do-while would otherwise read Wells[0].
                if (plateEvent.Plate.Dr.Wells.Count > 0)
                {
                    var wellIndex = 0;
                    // foreach well in the plate state machine job
                    do
                    {
                        var stepFactory = new DropletReaderStepFactory(_drCallbacks, _logger, _plateRunner,
                            instrumentErrorCancellation.Token,
                            _controlConfig, () => new TcpCommunication("127.0.0.1", 2000));
                        IDropletReaderStep drStep = stepFactory.CreateAquireWellStep();
                        // isLastWell is true only for the final index. With 3 wells, indexes 0 and
                        // 1 give false and index 2 gives true.
                        var parameters = new AcquireWellParameters(plateEvent.Slot, stepFactory, plateEvent.Plate,
                            plateEvent.Plate.Dr.Wells[wellIndex], isLastWell: plateEvent.Plate.Dr.Wells.Count == wellIndex + 1, checkResetWell, resetCheck);
                        // run as steps through this substate loop
                        do
                        {
                            var result = await drStep.RunStep(parameters);
                            // A step that reports DRModuleInErrorState ends the whole plate at
                            // once, skipping the remaining wells and the DRIC_PLATE_AQUIRED
                            // publish below. Any other result lets the step chain go on.
                            if (result == ReturnCodeForWellReading.DRModuleInErrorState)
                            {
                                return;
                            }
                            // Each step chooses its successor. Null ends the chain for this well,
                            // and the outer loop moves to the next index.
                            drStep = drStep.NextStep(parameters);
                        } while (drStep != null);
                    } while (++wellIndex < plateEvent.Plate.Dr.Wells.Count);
                }

                LogMessage("DRHSM: Plate Acquisition Completed!");
                _dispatcher.Publish(new SlotEvent(plateEvent.Slot, QpSignals.DRIC_PLATE_AQUIRED));
            }
        }
        
        private QState ProcessingState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QSignals.Entry:
                {
                    LogMessage("Processing: Entry");
                    // Hands the saved slot and plate to the reading through a published
                    // BeginAcquirePlateEvent. The DR_INTERNAL_ACQUIRE_PLATE case below expects
                    // that event type and starts ProcessCurrentPlate.
                    _dispatcher.Publish(new BeginAcquirePlateEvent(_currentSlot, _currentPlate));
                    break;
                }
                case (int)QpSignals.DR_INTERNAL_ACQUIRE_PLATE:
                    LogMessage($"Processing: DR INTERNAL ACQUIRE PLATE");
                    if (qEvent is BeginAcquirePlateEvent plateEvent)
                    {
                        ProcessCurrentPlate(plateEvent);
                    }
                    else
                    {
                        LogMessage("Processing: Incorrect message for DR INTERNAL AQUIRE PLATE... quitting plate");
                        // A wrong event type still publishes DRIC_PLATE_AQUIRED for the current
                        // slot. The DRIC_PLATE_AQUIRED case below then moves on to
                        // ProcessingCompleted without reading any well.
                        _dispatcher.Publish(new SlotEvent(_currentSlot, QpSignals.DRIC_PLATE_AQUIRED));
                        break;
                    }
                    
                    break;
                case (int)QpSignals.InjectModuleError:
                {
                    LogMessage("Processing: Instrument Module Error Injected");
                    // The running plate is cancelled through _instrumentError only when
                    // TryEnterHaltingState returns true. The null-conditional call covers the case
                    // where no plate has been started yet.
                    if (this.TryEnterHaltingState<DrModuleId>(qEvent, () => TransitionTo(HaltingState, ref _processingstateToHalting)))
                        _instrumentError?.Invoke();
                    break;
                }
                case (int)QpSignals.DR_INTERRUPT_WELL_WRITE:
                {
                    LogMessage("Processing: DR INTERRUPT WELL WRITE");
                    // The reading step sees the flag at its next trigger check. It then returns
                    // ResetNetworkConnection, resends the current well over a new connection and
                    // clears the flag.
                    lock (_resetWellReadingLock)
                    {
                        _resetWellReading = true;
                    }
                    break;
                }
                case (int)QpSignals.DRIC_PLATE_AQUIRED:    // from self
                {
                    LogMessage("Processing: DRIC PLATE AQUIRED");
                    TransitionTo(ProcessingCompletedState, ref _processingstateToProcessingCompletedState);
                    return null;
                }

                case (int)QSignals.Exit:
                {
                    LogMessage("Processing: Exit");
                    break;
                }

                default:
                {
                    LogDroppedState(qEvent);
                    return TopState;
                }
            }
            return null;
        }

        /// <summary>
        /// Waits for DRIC_PLATE_EXCHANGE to start handing the plate out. This is also the target
        /// when PlateExchanged received the wrong event type.
        /// </summary>
        private QState ProcessingCompletedState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QSignals.Entry:
                {
                    LogMessage("ProcessingCompleted: Entry");
                    break;
                }

                case (int)QpSignals.DRIC_PLATE_EXCHANGE:
                {
                    LogMessage($"ProcssingCompleted: DRIC PLATE EXCHANGE");
                    TransitionTo(WaitingForPlatePickupState, ref _processingcompletedstateToWaitingForPlatePickupState);
                    return null;
                }

                case (int)QpSignals.InjectModuleError:
                {
                    LogMessage("ProcessingCompleted: Instrument Module Error Injected");
                    this.TryEnterHaltingState<DrModuleId>(qEvent, () => TransitionTo(HaltingState, ref _processingcompletedstateToHalting));
                    break;
                }

                case (int)QSignals.Exit:
                {
                    LogMessage("ProcessingCompleted: Exit");
                    break;
                }

                default:
                {
                    LogDroppedState(qEvent);
                    return TopState;
                }
            }
            return null;
        }

        /// <summary>
        /// The second use of DRIC_PLATE_EXCHANGE_DONE: in this state it leads to PlatePickedUp
        /// rather than ExchangingPlate.
        /// </summary>
        private QState WaitingForPlatePickupState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QSignals.Entry:
                {
                    LogMessage("WaitingForPlatePickup: Entry");
                    break;
                }

                case (int)QpSignals.DRIC_PLATE_EXCHANGE_DONE:
                {
                    LogMessage("WaitingForPlatePickup: DRIC PLATE EXCHANGE DONE");
                    TransitionTo(PlatePickedUp, ref _waitingforplatepickupstateToPlatePickedUp);
                    return null;
                }

                case (int)QpSignals.InjectModuleError:
                {
                    LogMessage("WaitingForPlatePickup: Instrument Module Error Injected");
                    this.TryEnterHaltingState<DrModuleId>(qEvent, () => TransitionTo(HaltingState, ref _waitingforplatepickupstateToHalting));
                    break;
                }

                case (int)QSignals.Exit:
                {
                    LogMessage("WaitingForPlatePickup: Exit");
                    break;
                }

                default:
                {
                    LogDroppedState(qEvent);
                    return TopState;
                }
            }
            return null;
        }

        private QState PlatePickedUp(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QSignals.Entry:
                {
                    LogMessage("PlatePickedUp: Entry");
                    break;
                }

                case (int)QpSignals.DRIC_READY:
                {
                    LogMessage("PlatePickedUp: DRIC READY");  // cycle back to the beginning
                    // Going back to Idle re-runs its Entry, which reports Idle again and readies
                    // the machine for the next DRIC_PLATE_EXCHANGE.
                    TransitionTo(IdleState, ref _platepickedupToIdleState);
                    return null;
                }

                case (int)QpSignals.InjectModuleError:
                {
                    LogMessage("PlatePickedUp: Instrument Module Error Injected"); 
                    this.TryEnterHaltingState<DrModuleId>(qEvent, () => TransitionTo(HaltingState, ref _platepickedupToHalting));
                    break;
                }

                case (int)QSignals.Exit:
                {
                    LogMessage("PlatePickedUp: Exit");
                    break;
                }

                default:
                {
                    LogDroppedState(qEvent);
                    return TopState;
                }
            }
            return null;
        }

        /// <summary>
        /// Handles only Entry, where it reports HWAbortStart and publishes DR_IN_ERROR for
        /// _currentSlot. Every later signal goes to TopState, so no case here leads to another
        /// state.
        /// </summary>
        private QState HaltingState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QSignals.Entry:
                {
                    _drCallbacks.DRStatusCallbacks(Instrument.DRStatus.HWAbortStart);
                    _dispatcher.Publish(new SlotEvent(_currentSlot, QpSignals.DR_IN_ERROR));

                    _logger.LogMessage($"DRHSM: Unrecoverable Error Entry");
                    break;
                }

                default:
                {
                    LogDroppedState(qEvent);
                    return TopState;
                }
            }
            return null;
        }

        #endregion

        #region private methods

        private void LogMessage(string message, bool isTrace=false)
        {
            // The prefix is the name of the calling thread. InitializeStateMachine sets that name
            // to this object's ToString for the thread it runs on.
            _logger.LogMessage(Thread.CurrentThread.Name + ": " + message);
        }

        private void LogDroppedState(IQEvent qEvent)
        {
            // Signals below QpSignals.START are treated as QSignals values and the rest as
            // QpSignals, and the name string is built from the chosen enum.
            if (qEvent.QSignal < (int)QpSignals.START)
            {
                ((QSignals)qEvent.QSignal).ToString();
            }
            else
            {
                ((QpSignals)qEvent.QSignal).ToString();
            }
        }
        
        #endregion
    }
}
