/*
 * Moves one plate, bound to a single slot, through a qf4net hierarchical state machine that talks
 * to stations, the handler and the modules only by publishing and receiving events through the
 * shared QF instance. A PROC_ADD_PLATE event for the matching slot fills a queue of locations to
 * visit. Input then takes one location per scheduled PROC_USE_STATION tick and runs it through
 * station reservation, handler reservation, transport (with an RFID detour and DR handshakes where
 * needed) and the matching processing state, which returns to Input. Without a plate handler, the
 * static path skips reservation and transport and steps from InputStatic straight into each
 * processing state. Module or handler errors either halt at once, when the failing station is
 * still pending or current, or are recorded and acted on when the running module finishes. The
 * queue, current station, from/to locations and RFID flag are shared across states, and _from
 * advances only when TransportingEnd exits.
 */
using System;
using DotNet.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using Instrument;
using qf4net;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using HandlerCalibratedLocationIDs_e = ZENLERA.InstrumentControl.Simulator.Data.Run.HandlerCalibratedLocationIDs_e;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    /// <summary>
    /// State handlers return null when they consume an event and TopState to pass it up unhandled,
    /// as qf4net expects of a state method.
    /// </summary>
    public class PlateProcessor : QActive
    {
        private readonly ILogger _logger;

        /// <summary>
        /// The presence flags are fixed for the object's lifetime. phpresent picks the transport
        /// path (Idle) or the static path (IdleStatic) in InitializeStateMachine, and rfidpresent
        /// decides whether each leg starts with an RFID read. Both timers post their events back to
        /// this active object.
        /// </summary>
        public PlateProcessor(Slots slot, bool dgpresent, bool tcpresent, bool drpresent, bool phpresent, bool rfidpresent, ILogger logger)
        {
            _slot = slot;
            _procTimer = new QTimer(this);
            _reserveTimer = new QTimer(this);
            _IsPHPresent = phpresent;
            _IsDGPresent = dgpresent;
            _IsDRPresent = drpresent;
            _IsTCPresent = tcpresent;
            _IsRFIDPresent = rfidpresent;

            _logger = logger;
        }

        /// <summary>
        /// Wildcard slot value: IsEventForStation treats a SlotEvent carrying 255 as addressed to
        /// every processor.
        /// </summary>
        public const Slots Empty = (Slots)255;

        private readonly bool _IsDGPresent;
        private readonly bool _IsDRPresent;
        private readonly bool _IsTCPresent;
        /// <summary>
        /// When false, MovePlate reports a move as finished at once, and the processing states
        /// return to InputStatic instead of Input.
        /// </summary>
        private readonly bool _IsPHPresent;
        /// <summary>
        /// When false, Input entry marks the RFID as already read, so Transporting goes straight to
        /// the station and no RFIDRead leg happens.
        /// </summary>
        private readonly bool _IsRFIDPresent;

        private readonly Slots _slot;

        /// <summary>
        /// Set from the plate on PROC_ADD_PLATE. The Input wait time, the reservation requests, the
        /// transport event and the DR request all read it, so it must be set before Input or
        /// InputStatic is entered.
        /// </summary>
        private PlateProcessingInfo _ppi;
        /// <summary>
        /// Ordered locations still to visit. In Input, a count above one means another station or a
        /// return to the entry hotel, exactly one means only the exit hotel is left, and zero means
        /// the plate is done. Error signals check this queue to decide whether a failure concerns
        /// this plate.
        /// </summary>
        readonly Queue<HandlerCalibratedLocationIDs_e> _processingQueue = new Queue<HandlerCalibratedLocationIDs_e>();

        /// <summary>
        /// One-shot scheduling timer, armed on Input or InputStatic entry to post PROC_USE_STATION.
        /// It is disarmed when a still-queued station reports an error or Input exits.
        /// </summary>
        readonly QTimer _procTimer;
        /// <summary>
        /// Periodic timer that repeats the reservation request once a second while ReservingStation
        /// or ReservingHandler is active.
        /// </summary>
        readonly QTimer _reserveTimer;

        /// <summary>
        /// Location most recently dequeued. It is the target of the current leg and one of the two
        /// places TryEnterHalting checks.
        /// </summary>
        HandlerCalibratedLocationIDs_e _currentStation;
        /// <summary>
        /// Where the plate currently sits. It starts at the entry hotel and is overwritten with _to
        /// when TransportingEnd exits.
        /// </summary>
        HandlerCalibratedLocationIDs_e _from;
        /// <summary>
        /// Target of the current move: the RFID reader until the RFID has been read, then
        /// _currentStation.
        /// </summary>
        HandlerCalibratedLocationIDs_e _to;
        /// <summary>
        /// True once the RFID read for the current leg is done, or always when no reader is
        /// present. It is reset on every Input entry.
        /// </summary>
        bool _rfidRed;

        /// <summary>
        /// Set while a module runs, when a later queued module or the handler reports an error. The
        /// running module's completion signal then leads to HaltingState instead of the next input
        /// state.
        /// </summary>
        bool _laterModuleError;

        /// <summary>
        /// Maps a marker type to a station location, so TryEnterHalting&lt;P&gt; can obtain the id
        /// from a type argument through new P().
        /// </summary>
        interface IStationId
        {
            HandlerCalibratedLocationIDs_e Id { get; }
        }
        class DgStationId : IStationId
        {
            public HandlerCalibratedLocationIDs_e Id => HandlerCalibratedLocationIDs_e.HandlerLocationDG;
        }
        class TcStationId : IStationId
        {
            public HandlerCalibratedLocationIDs_e Id => HandlerCalibratedLocationIDs_e.HandlerLocationTC;
        }
        class DrStationId : IStationId
        {
            public HandlerCalibratedLocationIDs_e Id => HandlerCalibratedLocationIDs_e.HandlerLocationDR;
        }

        /// <summary>
        /// TransitionTo fills each static chain on its first use for one source/target pair and
        /// reuses it afterwards, so all instances share the cached path. The field name gives the
        /// pair.
        /// </summary>
        private static TransitionChain _idleToInput;
        private static TransitionChain _inputToReservingStation;
        private static TransitionChain _inputToReservingHandler;
        private static TransitionChain _inputToUseExit;
        private static TransitionChain _inputToIdle;
        private static TransitionChain _reservingstationToReservingHandler;
        private static TransitionChain _reservingStationToHalting;
        private static TransitionChain _reservinghandlerToTransportingBegin;
        private static TransitionChain _reservingHandlerToHalting;
        private static TransitionChain _transportingbeginToTransporting;
        private static TransitionChain _transportingbeginToHalting;
        private static TransitionChain _transportingToTransportingEnd;
        private static TransitionChain _transportingToHalting;
        private static TransitionChain _transportingendToRFIDRead;
        private static TransitionChain _transportingendToInput;
        private static TransitionChain _transportingendToProcessingDg;
        private static TransitionChain _transportingendToProcessingTc;
        private static TransitionChain _transportingendToProcessingDr;
        private static TransitionChain _transportingendToHalting;
        private static TransitionChain _rfidreadToTransportingBegin;
        private static TransitionChain _rfidReadToHalting;
        private static TransitionChain _processingdgToInput;
        private static TransitionChain _processingDgToHalting;
        private static TransitionChain _processingtcToInput;
        private static TransitionChain _processingTcToHalting;
        private static TransitionChain _processingdrToInput;

        private static TransitionChain _errorToUseExit;
        private static TransitionChain _useExitToReservingHandler;

        /// <summary>
        /// Chains used only in the static mode without a plate handler.
        /// </summary>
        private static TransitionChain _idleToInputStatic;
        private static TransitionChain _inputStaticToProcessingDg;
        private static TransitionChain _inputStaticToProcessingTc;
        private static TransitionChain _inputStaticToProcessingDr;
        private static TransitionChain _inputStaticToIdle;
        private static TransitionChain _processingdgToInputStatic;
        private static TransitionChain _processingtcToInputStatic;
        private static TransitionChain _processingdrToInputStatic;
        private static TransitionChain _processingDrToHalting;

        /// <summary>
        /// With a plate handler, this publishes a TransportEvent carrying from and to with
        /// UnloadPlate and waits for HANDLER_MOVED_PLATE. Without one, it publishes
        /// HANDLER_MOVED_PLATE itself, so Transporting completes immediately.
        /// </summary>
        public void MovePlate(HandlerCalibratedLocationIDs_e from, HandlerCalibratedLocationIDs_e to)
        {
            _logger.LogMessage($"Moving Plate {_slot}: From={from} To={to}");
            if(_IsPHPresent)
                QF.Instance.Publish(new TransportEvent(_ppi, from, to, QpSignals.UnloadPlate));
            else
                QF.Instance.Publish(new QEvent((int)QpSignals.HANDLER_MOVED_PLATE));
        }

        /// <summary>
        /// DR needs a handshake on two kinds of leg: arriving at DR for the real move (RFID read,
        /// current station DR) and leaving DR for the RFID reader (RFID not read, plate at DR).
        /// Example: plate at DR, reader present, next target the exit hotel gives _from DR and
        /// _rfidRed false, so the result is true. Without a reader _rfidRed is always true, so only
        /// arrivals at DR need it.
        /// </summary>
        private bool IsDrHandshankeNeeded()
        {
            var dr = HandlerCalibratedLocationIDs_e.HandlerLocationDR;
            return (_currentStation == dr && _rfidRed)
                || (_from == dr && !_rfidRed);
        }

        /// <summary>
        /// Only the five entry-hotel slots count. Input uses this to send a return to the entry
        /// hotel straight to handler reservation, since a hotel needs no station reservation.
        /// </summary>
        private bool IsDesinationHotelEntry(HandlerCalibratedLocationIDs_e destination)
        {
            switch (destination)
            {
                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot1:
                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot2:
                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot3:
                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot4:
                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot5:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Subscribes to every QpSignals value except the last one in enumeration order, then picks
        /// the initial state from the plate-handler flag.
        /// </summary>
        protected override void InitializeStateMachine()
        {
            Thread.CurrentThread.Name = this.ToString();

            var signals = DotNet.Utils.Conversion.GetValues<QpSignals>().ToArray();
            for (int i = 0; i < signals.Length - 1; i++)
            {
                QF.Instance.Subscribe(this, (int)signals[i]);
            }

            QState initialState = _IsPHPresent ? new QState(Idle) : new QState(IdleStatic);
            InitializeState(initialState);
        }

        /// <summary>
        /// Waits for a plate. Only PROC_ADD_PLATE for this slot starts work.
        /// </summary>
        private QState Idle(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("Idle Entry Triggered");
                    return null;

                case QpSignals.PROC_ADD_PLATE:
                    LogMessage("Idle PROC ADD PLATE Triggered");
                    {
                        var ev = qEvent as PlateEvent;
                        var pi = ev.Plate;
                        // Every processor receives every PROC_ADD_PLATE, so plates for other slots
                        // are consumed here and ignored.
                        if (pi.SlotNum != _slot)
                        {
                            return null;
                        }

                        _ppi = new PlateProcessingInfo(pi, true, true, true);

                        // The queue order is DG, back to the entry hotel, TC, DR, then the exit
                        // hotel. Example: DoDg and DoDr give [DG, entry hotel, DR, exit hotel],
                        // while DoTc alone gives [TC, exit hotel].
                        if (_ppi.Plate.DoDg)
                        {
                            _processingQueue.Enqueue(HandlerCalibratedLocationIDs_e.HandlerLocationDG);

                            _processingQueue.Enqueue(_ppi.Plate.EntryHotelLocationId());
                        }
                        if (_ppi.Plate.DoTc)
                        {
                            _processingQueue.Enqueue(HandlerCalibratedLocationIDs_e.HandlerLocationTC);
                        }
                        if (_ppi.Plate.DoDr)
                        {
                            _processingQueue.Enqueue(HandlerCalibratedLocationIDs_e.HandlerLocationDR);
                        }

                        // The exit hotel always goes last, which is what lets Input recognise it
                        // by a count of exactly one.
                        _processingQueue.Enqueue(_ppi.Plate.ExitHotelLocationId());

                        // The plate starts in its entry hotel, so the first leg moves from there.
                        _from = _ppi.Plate.EntryHotelLocationId();
                        TransitionTo(new QState(Input), ref _idleToInput);
                    }
                    return null;

                case QpSignals.EXIT:
                    LogMessage("Idle Exit Triggered");
                    return null;                
            }
            LogDroppedState(qEvent);
            return TopState;
        }

        /// <summary>
        /// Same role as Idle for the static mode. The queue holds only the requested modules, with
        /// no hotel locations and no _from, because no transport takes place.
        /// </summary>
        private QState IdleStatic(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("IdleStatic Entry Triggered");
                    return null;

                case QpSignals.PROC_ADD_PLATE:
                    LogMessage("IdleStatic PROC ADD PLATE Triggered");
                    {
                        var ev = qEvent as PlateEvent;
                        var pi = ev.Plate;
                        if (pi.SlotNum != _slot)
                        {
                            return null;
                        }

                        _ppi = new PlateProcessingInfo(pi, true, true, true);

                        if (_ppi.Plate.DoDg)
                        {
                            _processingQueue.Enqueue(HandlerCalibratedLocationIDs_e.HandlerLocationDG);
                        }
                        if (_ppi.Plate.DoTc)
                        {
                            _processingQueue.Enqueue(HandlerCalibratedLocationIDs_e.HandlerLocationTC);
                        }
                        if (_ppi.Plate.DoDr)
                        {
                            _processingQueue.Enqueue(HandlerCalibratedLocationIDs_e.HandlerLocationDR);
                        }

                        TransitionTo(new QState(InputStatic), ref _idleToInputStatic);
                    }
                    return null;

                case QpSignals.EXIT:
                    LogMessage("IdleStatic Exit Triggered");
                    return null;
            }
            LogDroppedState(qEvent);
            return TopState;
        }

        /// <summary>
        /// Scheduling hub of the transport path: every leg starts here on a timer tick and returns
        /// here when it ends at a hotel or a module finishes.
        /// </summary>
        private QState Input(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("Input Entry Triggered");
                    // The delay before the next tick comes from the plate info. The event carries
                    // this slot, so only this processor acts on it.
                    _procTimer.FireIn(TimeSpan.FromSeconds(_ppi.WaitTimeBeforeSchedulingInS), new SlotEvent(_slot, QpSignals.PROC_USE_STATION));
                    // Resets the RFID flag for each leg, so every move begins with an RFID read
                    // when a reader exists.
                    _rfidRed = !_IsRFIDPresent;
                    return null;

                // A DG error while DG is still queued cancels the pending tick, so the plate stays
                // in Input and is not scheduled further. The TC and DR cases below follow the same
                // rule.
                case QpSignals.DG_INTERNAL_RUN_CHIP_SET_CMD_ERROR_SIG:
                    if (_processingQueue.Contains(HandlerCalibratedLocationIDs_e.HandlerLocationDG))
                    {
                        _procTimer.Disarm();
                    }
                    return null;
                case QpSignals.TC_RUN_CHIP_SET_CMD_ERROR_SIG:
                    if (_processingQueue.Contains(HandlerCalibratedLocationIDs_e.HandlerLocationTC))
                    {
                        _procTimer.Disarm();
                    }
                    return null;
                case QpSignals.DR_AQUIRE_PLATE_ERROR:
                    if (_processingQueue.Contains(HandlerCalibratedLocationIDs_e.HandlerLocationDR))
                    {
                        _procTimer.Disarm();
                    }
                    return null;
                // Events for another slot return TopState, which passes them up unhandled.
                case QpSignals.PROC_USE_STATION:
                    if (!IsEventForStation(qEvent)) return TopState;
                    LogMessage("Input PROC USE STATION Triggered");
                    // Example with [DG, entry hotel, DR, exit hotel]: successive ticks dequeue DG
                    // (reserve station), the entry hotel (handler only) and DR (reserve station).
                    // With one entry left, the exit hotel is dequeued and PROC_EXIT is published.
                    // The tick after that leg finds zero and publishes PROC_PLATE_DONE.
                    if (_processingQueue.Count > 1)
                    {
                        _currentStation = _processingQueue.Dequeue();

                        if (IsDesinationHotelEntry(_currentStation))
                            TransitionTo(new QState(ReservingHandler), ref _inputToReservingHandler);
                        else
                            TransitionTo(new QState(ReservingStation), ref _inputToReservingStation);
                    }
                    else if(_processingQueue.Count > 0)
                    {
                        _currentStation = _processingQueue.Dequeue();
                        // Published to this slot; the PROC_EXIT case below receives it and enters
                        // UseExit, with _currentStation already set to the exit hotel.
                        QF.Instance.Publish(new SlotEvent(_slot, QpSignals.PROC_EXIT));
                    }
                    else
                    {
                        QF.Instance.Publish(new SlotEvent(_slot, QpSignals.PROC_PLATE_DONE));
                    }
                    
                    return null;
                case QpSignals.PROC_EXIT:
                    if (!IsEventForStation(qEvent)) return TopState;
                    LogMessage("Input PROC EXIT Triggered");
                    TransitionTo(new QState(UseExit), ref _inputToUseExit);
                    return null;
                case QpSignals.PROC_REMOVE_PLATE:
                    if (!IsEventForStation(qEvent)) return TopState;
                    LogMessage("Input PROC REMOVE PLATE Triggered");
                    // Dropping the remaining locations lets a later plate start with an empty
                    // queue.
                    _processingQueue.Clear();
                    TransitionTo(new QState(Idle), ref _inputToIdle);
                    return null;
                case QpSignals.PROC_PLATE_DONE:
                    if (!IsEventForStation(qEvent)) return TopState;
                    LogMessage("Input PROC PLATE DONE Triggered");
                    // Stops scheduling, and the processor stays in Input with an empty queue.
                    _procTimer.Disarm();
                    return null;

                case QpSignals.EXIT:
                    LogMessage("Input Exit Triggered");
                    // Leaving Input cancels any pending tick, so no PROC_USE_STATION fires after a
                    // leg has started.
                    _procTimer.Disarm();
                    return null;
                
            }
            LogDroppedState(qEvent);
            return TopState;
        }

        /// <summary>
        /// Static-mode hub: each tick sends the next queued module straight to its processing
        /// state, and an empty queue publishes PROC_PLATE_DONE.
        /// </summary>
        private QState InputStatic(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("InputStatic Entry Triggered");

                    _procTimer.FireIn(TimeSpan.FromSeconds(_ppi.WaitTimeBeforeSchedulingInS),
                        new SlotEvent(_slot, QpSignals.PROC_USE_STATION));

                    return null;

                case QpSignals.DG_INTERNAL_RUN_CHIP_SET_CMD_ERROR_SIG:
                    if (_processingQueue.Contains(HandlerCalibratedLocationIDs_e.HandlerLocationDG))
                    {
                        _procTimer.Disarm();
                    }
                    return null;
                case QpSignals.TC_RUN_CHIP_SET_CMD_ERROR_SIG:
                    if (_processingQueue.Contains(HandlerCalibratedLocationIDs_e.HandlerLocationTC))
                    {
                        _procTimer.Disarm();
                    }
                    return null;
                case QpSignals.DR_AQUIRE_PLATE_ERROR:
                    if (_processingQueue.Contains(HandlerCalibratedLocationIDs_e.HandlerLocationDR))
                    {
                        _procTimer.Disarm();
                    }
                    return null;
                case QpSignals.PROC_USE_STATION:
                    if (!IsEventForStation(qEvent)) return TopState;
                    LogMessage("InputStatic PROC USE STATION Triggered");
                    if (_processingQueue.Count > 0)
                    {
                        _currentStation = _processingQueue.Dequeue();

                        // IdleStatic only ever enqueues DG, TC and DR, so every dequeued id
                        // matches one of these cases.
                        switch (_currentStation)
                        {
                            case HandlerCalibratedLocationIDs_e.HandlerLocationDG:
                                TransitionTo(new QState(ProcessingDg), ref _inputStaticToProcessingDg);
                                break;
                            case HandlerCalibratedLocationIDs_e.HandlerLocationTC:
                                TransitionTo(new QState(ProcessingTc), ref _inputStaticToProcessingTc);
                                break;
                            case HandlerCalibratedLocationIDs_e.HandlerLocationDR:
                                TransitionTo(new QState(ProcessingDr), ref _inputStaticToProcessingDr);
                                break;
                        }
                    }
                    else
                    {
                        QF.Instance.Publish(new SlotEvent(_slot, QpSignals.PROC_PLATE_DONE));
                    }

                    return null;
                case QpSignals.PROC_REMOVE_PLATE:
                    if (!IsEventForStation(qEvent)) return TopState;
                    LogMessage("InputStatic PROC REMOVE PLATE Triggered");
                    _processingQueue.Clear();
                    TransitionTo(new QState(IdleStatic), ref _inputStaticToIdle);
                    return null;
                case QpSignals.PROC_PLATE_DONE:
                    if (!IsEventForStation(qEvent)) return TopState;
                    LogMessage("InputStatic PROC PLATE DONE Triggered");
                    // Consumed with no action, because the one-shot tick that produced it has
                    // already fired.
                    return null;
                case QpSignals.EXIT:
                    LogMessage("InputStatic Exit Triggered");
                    return null;

            }
            LogDroppedState(qEvent);
            return TopState;
        }

        /// <summary>
        /// Handles the exit-hotel leg. It publishes STATION_RESERVED to its own slot instead of
        /// requesting a station, so the plate goes straight to handler reservation.
        /// </summary>
        private QState UseExit(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("UseExit Entry Triggered");
                    QF.Instance.Publish(new SlotEvent(_slot, QpSignals.STATION_RESERVED));
                    return null;

                case QpSignals.STATION_RESERVED:
                    if (!IsEventForStation(qEvent)) return TopState;
                    LogMessage("UseExit STATION_RESERVED Triggered");
                    TransitionTo(new QState(ReservingHandler), ref _useExitToReservingHandler);
                    return null;

                case QpSignals.EXIT:
                    LogMessage("UseExit Exit Triggered");
                    return null;
            }
            LogDroppedState(qEvent);
            return TopState;
        }

        /// <summary>
        /// Routes a signal to a halting check. The three module-error signals halt only if that
        /// module is still queued or is the current station, and PROC_ERROR always halts. It
        /// returns true once HaltingState has been entered, and false for any other signal so the
        /// caller handles it normally.
        /// </summary>
        private bool TryEnterHalting(int errorSignal, ref TransitionChain haltingChain)
        {
            switch ((QpSignals)errorSignal)
            {
                case QpSignals.DG_INTERNAL_RUN_CHIP_SET_CMD_ERROR_SIG:
                    return TryEnterHalting<DgStationId>(ref haltingChain);
                case QpSignals.TC_RUN_CHIP_SET_CMD_ERROR_SIG:
                    return TryEnterHalting<TcStationId>(ref haltingChain);
                case QpSignals.DR_AQUIRE_PLATE_ERROR:
                    return TryEnterHalting<DrStationId>(ref haltingChain);
                case QpSignals.PROC_ERROR:
                    TransitionTo(new QState(HaltingState), ref haltingChain);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Example: a TC error with the queue [TC, exit hotel] halts. The same error with the queue
        /// [exit hotel] and current station DR returns false and is treated as an ordinary signal.
        /// </summary>
        private bool TryEnterHalting<P>(ref TransitionChain haltingChain) where P : IStationId, new()
        {
            var id = new P().Id;

            if(_processingQueue.Contains(id) || (_currentStation == id))
            {
                TransitionTo(new QState(HaltingState), ref haltingChain);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Requests the current station once a second until STATION_RESERVED for this slot arrives.
        /// </summary>
        private QState ReservingStation(IQEvent qEvent)
        {
            // The halting check runs before the switch, so in every reservation and transport
            // state an error signal takes precedence over normal handling.
            if (TryEnterHalting(qEvent.QSignal, ref _reservingStationToHalting))
            {
                LogMessage("ReservingStations Triggered a Suspend");
                _reserveTimer.Disarm();
                return null;
            }

            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("ReservingStation Entry Triggered");
                    var timer = new SlotEvent(_slot, QpSignals.TIMEOUT);
                    // FireEvery repeats the event, so the first request goes out one second after
                    // entry, not on entry.
                    _reserveTimer.FireEvery(TimeSpan.FromMilliseconds(1000), timer);
                    return null;
                case QpSignals.TIMEOUT:
                    if (!IsEventForStation(qEvent)) return TopState;
                    // A new request for _currentStation goes out on each tick, so the reservation
                    // is retried until it is granted.
                    var resEv = new HardwareReservationEvent(_ppi.Plate, _currentStation, QpSignals.RESERVE_STATION);
                    QF.Instance.Publish(resEv);
                    return null;
                case QpSignals.STATION_RESERVED:
                    if (!IsEventForStation(qEvent)) return TopState;
                    LogMessage("ReservingStation STATION RESERVED Triggered");
                    TransitionTo(new QState(ReservingHandler), ref _reservingstationToReservingHandler);
                    return null;
                case QpSignals.EXIT:
                    LogMessage("ReservingStation Exit Triggered");
                    _reserveTimer.Disarm();
                    return null;
            }
            LogDroppedState(qEvent);
            return TopState;
        }

        /// <summary>
        /// Runs the same once-a-second retry loop for the handler, requested with the idle
        /// location.
        /// </summary>
        private QState ReservingHandler(IQEvent qEvent)
        {
            if (TryEnterHalting(qEvent.QSignal, ref _reservingHandlerToHalting))
            {
                LogMessage("ReservingHandler Triggered a Suspend");
                _reserveTimer.Disarm();
                // On a halt, the handler is released whether or not it had already been granted.
                QF.Instance.Publish(new SlotEvent(_slot, QpSignals.FREE_HANDLER));
                return null;
            }

            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("ReservingHandler Entry Triggered");
                    var timer = new SlotEvent(_slot, QpSignals.TIMEOUT);
                    _reserveTimer.FireEvery(TimeSpan.FromMilliseconds(1000), timer);
                    return null;
                case QpSignals.TIMEOUT:
                    if (!IsEventForStation(qEvent)) return TopState;
                    var resEv = new HardwareReservationEvent(_ppi.Plate, HandlerCalibratedLocationIDs_e.HandlerLocationIdle, QpSignals.RESERVE_HANDLER);
                    QF.Instance.Publish(resEv);
                    return null;
                case QpSignals.HANDLER_RESERVED:
                    if (!IsEventForStation(qEvent)) return TopState;
                    LogMessage("ReservingHandler HANDLER RESERVED Triggered");
                    TransitionTo(new QState(TransportingBegin), ref _reservinghandlerToTransportingBegin);                    
                    return null;
                case QpSignals.EXIT:
                    LogMessage("ReservingHandler Exit Triggered");
                    _reserveTimer.Disarm();
                    return null;
            }
            LogDroppedState(qEvent);
            return TopState;
        }

        /// <summary>
        /// Before the handler moves, this decides between a direct move and a DR handshake.
        /// </summary>
        private QState TransportingBegin(IQEvent qEvent)
        {
            if (TryEnterHalting(qEvent.QSignal, ref _transportingbeginToHalting))
            {
                LogMessage("TransportingBegin Triggered a Suspend");
                QF.Instance.Publish(new SlotEvent(_slot, QpSignals.FREE_HANDLER));
                return null;
            }

            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("TransportingBegin Entry Triggered");
                    // TRANS_BYPASS comes back to this slot and is handled below.
                    // DR_CHECK_READY_TO_RECEIVE instead waits for DR_READY_TO_RECEIVE.
                    QpSignals ev = !IsDrHandshankeNeeded() ? QpSignals.TRANS_BYPASS : QpSignals.DR_CHECK_READY_TO_RECEIVE;
                    QF.Instance.Publish(new SlotEvent(_slot, ev));

                    return null;
                case QpSignals.TRANS_BYPASS:
                    if (!IsEventForStation(qEvent)) return TopState;
                    LogMessage("TransportingBegin BYPASS Triggered");
                    TransitionTo(new QState(Transporting), ref _transportingbeginToTransporting);
                    return null;
                case QpSignals.DR_READY_TO_RECEIVE:
                    LogMessage("TransportingBegin DRIC READY TO RECEIVE Triggered");
                    TransitionTo(new QState(Transporting), ref _transportingbeginToTransporting);
                    return null;
                case QpSignals.EXIT:
                    LogMessage("TransportingBegin Exit Triggered");
                    return null;
            }
            LogDroppedState(qEvent);
            return TopState;
        }

        private QState Transporting(IQEvent qEvent)
        {
            if (TryEnterHalting(qEvent.QSignal, ref _transportingToHalting))
            {
                LogMessage("Transporting Triggered a Suspend");
                QF.Instance.Publish(new SlotEvent(_slot, QpSignals.FREE_HANDLER));
                return null;
            }

            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("Transporting Entry Triggered");
                    // Example with a reader present and a fresh leg to TC: the first pass targets
                    // the RFID location. After RFIDRead sets _rfidRed and TransportingBegin runs
                    // again, this entry moves from the reader to TC.
                    _to = _rfidRed ? _currentStation : HandlerCalibratedLocationIDs_e.HandlerLocationRFID;
                    MovePlate(_from, _to);

                    return null;
                case QpSignals.HANDLER_MOVED_PLATE:
                    LogMessage("Transporting HANDLER MOVED PLATE Triggered");
                    // As soon as the handler reports the move, the vacated origin is freed.
                    var resEv = new HardwareReservationEvent(_ppi.Plate, _from, QpSignals.FREE_STATION);
                    QF.Instance.Publish(resEv);
                    TransitionTo(new QState(TransportingEnd), ref _transportingToTransportingEnd);
                    
                    return null;
                case QpSignals.EXIT:
                    LogMessage("Transporting Exit Triggered");
                    return null;
            }
            LogDroppedState(qEvent);
            return TopState;
        }

        /// <summary>
        /// After the move, this runs the optional DR handshake and then dispatches on the
        /// destination.
        /// </summary>
        private QState TransportingEnd(IQEvent qEvent)
        {
            if (TryEnterHalting(qEvent.QSignal, ref _transportingendToHalting))
            {
                LogMessage("TransportingEnd Triggered a Suspend");
                QF.Instance.Publish(new SlotEvent(_slot, QpSignals.FREE_HANDLER));
                return null;
            }

            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("TransportingEnd Entry Triggered");
                    // Still sees the origin in _from, because _from only advances on exit below,
                    // so a leg leaving DR is recognised here.
                    QpSignals ev = !IsDrHandshankeNeeded() ? QpSignals.TRANS_BYPASS : QpSignals.DR_CHECK_READY;
                    QF.Instance.Publish(new SlotEvent(_slot, ev));

                    return null;
                case QpSignals.TRANS_BYPASS:
                    if (!IsEventForStation(qEvent)) return TopState;
                    LogMessage("TransportingEnd BYPASS Triggered");
                    // DR has no case here because arrival at DR always needs the handshake and
                    // therefore arrives through DR_READY.
                    switch (_to)
                    {
                        case HandlerCalibratedLocationIDs_e.HandlerLocationDG:
                            TransitionTo(new QState(ProcessingDg), ref _transportingendToProcessingDg);
                            break;
                        case HandlerCalibratedLocationIDs_e.HandlerLocationTC:
                            TransitionTo(new QState(ProcessingTc), ref _transportingendToProcessingTc);
                            break;
                        case HandlerCalibratedLocationIDs_e.HandlerLocationRFID:
                            TransitionTo(new QState(RFIDRead), ref _transportingendToRFIDRead);
                            break;
                        case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot1:
                        case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot2:
                        case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot3:
                        case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot4:
                        case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot5:
                        case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot1:
                        case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot2:
                        case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot3:
                        case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot4:
                        case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot5:
                            {
                                // Reaching a hotel completes the leg. The plate returns to Input
                                // for the next tick, and the handler is released because no module
                                // takes the plate.
                                TransitionTo(new QState(Input), ref _transportingendToInput);
                                QF.Instance.Publish(new SlotEvent(_slot, QpSignals.FREE_HANDLER));
                            }
                            break;
                    }
                    return null;
                // Handles two cases: the plate reached DR, so DR processing starts, or it left DR
                // for the RFID reader.
                case QpSignals.DR_READY:
                    LogMessage("TransportingEnd DRIC READY Triggered");
                    switch (_to)
                    {                        
                        case HandlerCalibratedLocationIDs_e.HandlerLocationDR:
                            TransitionTo(new QState(ProcessingDr), ref _transportingendToProcessingDr);
                            break;
                        case HandlerCalibratedLocationIDs_e.HandlerLocationRFID:
                            TransitionTo(new QState(RFIDRead), ref _transportingendToRFIDRead);
                            break;
                    }
                    
                    return null;
                case QpSignals.EXIT:
                    LogMessage("TransportingEnd Exit Triggered");
                    // The destination becomes the origin of the next leg, which after a detour is
                    // the RFID reader.
                    _from = _to;
                    return null;
            }
            LogDroppedState(qEvent);
            return TopState;
        }

        /// <summary>
        /// Reads the RFID, then restarts TransportingBegin from the reader while still holding the
        /// handler.
        /// </summary>
        private QState RFIDRead(IQEvent qEvent)
        {
            if (TryEnterHalting(qEvent.QSignal, ref _rfidReadToHalting))
            {
                LogMessage("RFIDRead Triggered a Suspend");
                QF.Instance.Publish(new SlotEvent(_slot, QpSignals.FREE_HANDLER));
                return null;
            }

            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("RFIDRead Entry Triggered");
                    QF.Instance.Publish(new SlotEvent(_slot, QpSignals.RFID_READ));
                    return null;
                case QpSignals.RFID_DONE:
                    LogMessage("RFIDRead RFID DONE Triggered");
                    // Once read is set, Transporting targets _currentStation and
                    // IsDrHandshankeNeeded applies its arrival rule.
                    _rfidRed = true;
                    TransitionTo(new QState(TransportingBegin), ref _rfidreadToTransportingBegin);
                    return null;
                case QpSignals.EXIT:
                    LogMessage("RFIDRead Exit Triggered");
                    return null;
            }
            LogDroppedState(qEvent);
            return TopState;
        }

        /// <summary>
        /// Frees the handler as the plate reaches DG, then starts the DG run.
        /// </summary>
        private QState ProcessingDg(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("ProcessingDg Entry Triggered");
                    QF.Instance.Publish(new SlotEvent(_slot, QpSignals.FREE_HANDLER));
                    QF.Instance.Publish(new SlotEvent(_slot, QpSignals.DG_INTERNAL_RUN_CHIP_SET_CMD_SIG));
                    return null;
                case QpSignals.DG_INTERNAL_RUN_CHIP_SET_CMD_DONE_SIG:
                    LogMessage("ProcessingDg DG INTERNAL CHIP SET DONE SIG Triggered");
                    // A deferred error takes priority over continuing, so the plate halts at the
                    // module it has just finished.
                    if (_laterModuleError)
                    {
                        TransitionTo(new QState(HaltingState), ref _processingDgToHalting);
                    }
                    else if (_IsPHPresent)
                    {
                        TransitionTo(new QState(Input), ref _processingdgToInput);
                    }
                    else
                    {
                        TransitionTo(new QState(InputStatic), ref _processingdgToInputStatic);
                    }
                    return null;

                case QpSignals.TC_RUN_CHIP_SET_CMD_ERROR_SIG:
                    //Since this is in the queue we know that the robotic error was fixed
                    //Just wait until this module is done and force a suspend
                    if (_processingQueue.Contains(HandlerCalibratedLocationIDs_e.HandlerLocationTC))
                    {
                        _laterModuleError = true;
                        LogMessage("WHile in DG, TC has failed... will go into error state when DG is done");
                    }
                    return null;
                case QpSignals.DR_AQUIRE_PLATE_ERROR:
                    //Since this is in the queue we know that the robotic error was fixed
                    //Just wait until this module is done and force a suspend
                    if (_processingQueue.Contains(HandlerCalibratedLocationIDs_e.HandlerLocationDR))
                    {
                        LogMessage("WHile in DG, DR has failed... will go into error state when DG is done");
                        _laterModuleError = true;
                    }
                    return null;
                // A handler failure while DG runs is always deferred, whereas the reservation and
                // transport states halt at once.
                case QpSignals.PROC_ERROR:
                    {
                        LogMessage("WHile in DG, handler has failed... will go into error state when DG is done");
                        _laterModuleError = true;
                    }
                    return null;
                case QpSignals.EXIT:
                    LogMessage("ProcessingDg Exit Triggered");
                    return null;

            }
            LogDroppedState(qEvent);
            return TopState;
        }


        /// <summary>
        /// Starts TC with TC_START_RUN and continues on TC_RUN_CHIP_SET_CMD_DONE. DR and handler
        /// errors are deferred until then.
        /// </summary>
        private QState ProcessingTc(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("ProcessingTc Entry Triggered");
                    QF.Instance.Publish(new SlotEvent(_slot, QpSignals.FREE_HANDLER));
                    QF.Instance.Publish(new SlotEvent(_slot, QpSignals.TC_START_RUN));
                    return null;
                case QpSignals.TC_RUN_CHIP_SET_CMD_DONE:
                    LogMessage("ProcessingTc TCIC DONE Triggered");
                    if (_laterModuleError)
                    {
                        TransitionTo(new QState(HaltingState), ref _processingTcToHalting);
                    }
                    else if (_IsPHPresent)
                    {
                        TransitionTo(new QState(Input), ref _processingtcToInput);
                    }
                    else
                    {
                        TransitionTo(new QState(InputStatic), ref _processingtcToInputStatic);
                    }
                    return null;

                case QpSignals.DR_AQUIRE_PLATE_ERROR:
                    //Since this is in the queue we know that the robotic error was fixed
                    //Just wait until this module is done and force a suspend
                    if (_processingQueue.Contains(HandlerCalibratedLocationIDs_e.HandlerLocationDR))
                    {
                        LogMessage("WHile in TC, DR has failed... will go into error state when TC is done");
                        _laterModuleError = true;
                    }
                    return null;
                case QpSignals.PROC_ERROR:
                    {
                        LogMessage("WHile in TC, handler has failed... will go into error state when TC is done");
                        _laterModuleError = true;
                    }
                    return null;
                case QpSignals.EXIT:
                    LogMessage("ProcessingTc Exit Triggered");
                    return null;

            }
            LogDroppedState(qEvent);
            return TopState;
        }

        /// <summary>
        /// DR processing ends on DR_PLATE_AQUIRED. Only handler errors are deferred here.
        /// </summary>
        private QState ProcessingDr(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("ProcessingDr Entry Triggered");
                    QF.Instance.Publish(new SlotEvent(_slot, QpSignals.FREE_HANDLER));
                    // Sends the whole plate to DR rather than only the slot.
                    QF.Instance.Publish(new PlateEvent(_ppi.Plate,  QpSignals.DR_AQUIRE_PLATE));
                    return null;
                case QpSignals.DR_PLATE_AQUIRED:
                    LogMessage("ProcessingDr DRIC PLATE AQUIRED Triggered");
                    if (_laterModuleError)
                    {
                        TransitionTo(new QState(HaltingState), ref _processingDrToHalting);
                    }
                    else if (_IsPHPresent)
                    {
                        TransitionTo(new QState(Input), ref _processingdrToInput);
                    }
                    else
                    {
                        TransitionTo(new QState(InputStatic), ref _processingdrToInputStatic);
                    }
                    return null;
                case QpSignals.PROC_ERROR:
                    {
                        LogMessage("WHile in DR, handler has failed... will go into error state when DR is done");
                        _laterModuleError = true;
                    }
                    return null;
                case QpSignals.EXIT:
                    LogMessage("ProcessingDr Exit Triggered");
                    return null;

            }
            LogDroppedState(qEvent);
            return TopState;
        }

        /// <summary>
        /// Waits for PROC_EXIT, then leaves through UseExit towards the exit hotel.
        /// </summary>
        private QState Error(IQEvent qEvent)
        {
            switch ((QpSignals)qEvent.QSignal)
            {
                case QpSignals.ENTRY:
                    LogMessage("Error Entry Triggered");
                    return null;
                case QpSignals.PROC_EXIT:
                    LogMessage("Error PROC EXIT Triggered");
                    TransitionTo(new QState(UseExit), ref _errorToUseExit);
                    return null;
                case QpSignals.EXIT:
                    LogMessage("Error Exit Triggered");
                    return null;
            }
            LogDroppedState(qEvent);
            return TopState;
        }

        /// <summary>
        /// Handles only ENTRY and passes every other signal to the top state, so no event in this
        /// class moves the processor out again.
        /// </summary>
        QState HaltingState(IQEvent qEvent)
        {
            if ((QpSignals)qEvent.QSignal == QpSignals.ENTRY)
            {
                LogMessage("SuspendState Entry Triggered");
                return null;
            }
            LogDroppedState(qEvent);
            return TopState;
        }

        /// <summary>
        /// Any event that is not a SlotEvent returns false, so callers pass it up unhandled. A
        /// SlotEvent with slot 255 matches every processor.
        /// </summary>
        private bool IsEventForStation(IQEvent qEvent)
        {
            var e = qEvent as SlotEvent;
            return e is object && (e.Slot == _slot || e.Slot == Empty);
        }

        /// <summary>
        /// Prefixes each message with the class name and slot, so messages from parallel processors
        /// can be told apart.
        /// </summary>
        private void LogMessage(string message, bool isTrace = false)
        {
            var msg = $"{nameof(PlateProcessor)} : Slot={_slot} {message}";
            _logger.LogMessage(msg);
        }

        private void LogDroppedState(IQEvent qEvent)
        {
        }
    }
}
