/*
 * Runs the hardware manager once all modules are ready: it tracks the plates being run, owns the
 * DG, TC and DR station devices and the plate handler device, and routes incoming QP signals to
 * them. On entry it publishes HANDLER_FREE and starts a 3-second repeating
 * STATION_RESERVE_TIMEOUT, and on each tick every station device accepts the access-granting
 * visitor, which grants stations using the shared priority list. Station reservations, frees,
 * plate moves, completions and priority updates go through the current plate priority state. Most
 * of these calls return a successor state that replaces the field, which switches between normal
 * and high priority. The priority list and plate dictionary are shared by reference with the
 * visitor, the station devices and the priority states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriviNor.Shared;
using PriviNor.ddPCR.Instrument.DNA2.Data;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions;
using qf4net;
using HandlerCalibratedLocationIDs_e = ZENLERA.InstrumentControl.Simulator.Data.Run.HandlerCalibratedLocationIDs_e;
using PlateInfo = ZENLERA.InstrumentControl.Simulator.Data.Run.PlateInfo;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public class HwManagerManagingState : HWManagerBaseState
    {
        /// <summary>
        /// Slots in the order PROC_ADD_PLATE added them; the same instance is handed to the visitor
        /// and the priority state, so changes made through any of them are seen by all.
        /// </summary>
        private readonly List<Slots>                                                           _priorityList = new List<Slots>();
        /// <summary>
        /// Plate info by slot, shared with the TC and DR devices; a second add for the same slot
        /// overwrites the entry.
        /// </summary>
        private readonly Dictionary<Slots, PlateInfo>                                          _plates       = new Dictionary<Slots, PlateInfo>();
        /// <summary>
        /// Drives the periodic station check; it is armed on Enter and disarmed on Exit.
        /// </summary>
        private readonly IQPTimer                                                              _priorityTimer;
        private readonly IQPTimer                                                              _deviceErrorTimer;
        private readonly IQPTimer                                                              _stopDeviceErrorTimer;
        private readonly PlateHandlerDevice                                                    _phDevice;
        /// <summary>
        /// Holds only DG, TC and DR; the handler device is kept apart in _phDevice, so visiting,
        /// error lookup and reservation clearing over this dictionary never touch the handler.
        /// </summary>
        private readonly Dictionary<HandlerCalibratedLocationIDs_e, IStationDevice>            _stationDevices = new Dictionary<HandlerCalibratedLocationIDs_e, IStationDevice>();
        private          IStationAccessGrantingVisitor                                         _visitor;
        /// <summary>
        /// Current priority behaviour; callers reassign it from each transition method's return
        /// value so a state change takes effect.
        /// </summary>
        private          IPlatePriorityState                                                   _platePrioritizationState;
        public const     int                                                                   TcProcessingTimeSeconds = 24;

        public HwManagerManagingState(
            IHWManagerStateParameters parameters,
            IHWManagerStateTransitions transitions,
            IQF dispatcher,
            IStateMessageLogger logger,
            Func<IQPTimer> timerFactory
        ) : base(parameters, transitions, dispatcher, logger, timerFactory)
        {
            _priorityTimer = timerFactory();
            _deviceErrorTimer = timerFactory();
            _stopDeviceErrorTimer = timerFactory();
            _stationDevices.Add(HandlerCalibratedLocationIDs_e.HandlerLocationDG, new DropletGeneratorStationDevice(Logger));
            // TC is built before DR because the DR device takes the TC device; both get the same
            // DR and TC station timers.
            var tc = new ThermalCyclerStationDevice(parameters.StationTimers.DrStationTimer, parameters.StationTimers.TcStationTimer, logger, _plates);
            _stationDevices.Add(HandlerCalibratedLocationIDs_e.HandlerLocationTC, tc);
            var dr = new DropletReaderStationDevice(Parameters.StationTimers.DrStationTimer, Parameters.StationTimers.TcStationTimer, logger, tc, _plates);
            _stationDevices.Add(HandlerCalibratedLocationIDs_e.HandlerLocationDR, dr);
            _visitor = new StandardStationAccessGrantingVisitor(_priorityList, Dispatcher);
            // Both grant events go to the same priority-state call, so a grant of either TC or DR
            // counts as the plate reaching the thermal cycler or later.
            _visitor.ThermalCyclerGrantedEvent += Visitor_ThermalCyclerGrantedEvent;
            _visitor.DropletReaderGrantedEvent += Visitor_DropletReaderGrantedEvent;
            _phDevice = new PlateHandlerDevice(Dispatcher, Logger);
            // Starts in normal priority; this constructor passes no current priority list.
            _platePrioritizationState = new NormalPlatePrioirtyState(_priorityList, _stationDevices, Parameters, Logger);
        }

        private void Visitor_DropletReaderGrantedEvent(IStationAccessGrantingVisitor source, HwModuleAccessGrantedEventArgs args)
        {
            _platePrioritizationState = _platePrioritizationState.PlateMovedToThermalCyclerOrLater(args.Slot);
        }

        private void Visitor_ThermalCyclerGrantedEvent(IStationAccessGrantingVisitor source, HwModuleAccessGrantedEventArgs args)
        {
            _platePrioritizationState = _platePrioritizationState.PlateMovedToThermalCyclerOrLater(args.Slot);
        }

        public override string Name => "HwManagerManagingState";

        public override QState Enter(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Entering state...");
            Dispatcher.Publish(new QEvent((int) QpSignals.HANDLER_FREE));
            // Polls every 3 seconds; each STATION_RESERVE_TIMEOUT runs CheckStations.
            _priorityTimer.Repeating(TimeSpan.FromSeconds(3), new QEvent((int) QpSignals.STATION_RESERVE_TIMEOUT));
            return null;
        }


        public override QState Exit(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Leaving state...");
            _priorityTimer.Disarm();
            return null;
        }

        /// <summary>
        /// Typed handlers cast with "as", so an event of the wrong type arrives as null.
        /// </summary>
        public override void RegisterSignalHandlers()
        {
            RegisterSignalHandler(QpSignals.STATION_RESERVE_TIMEOUT, CheckStations);
            RegisterSignalHandler<PlateEvent>(QpSignals.PROC_ADD_PLATE, e => e as PlateEvent, AddPlate);
            RegisterSignalHandler<SlotEvent>(QpSignals.PROC_REMOVE_PLATE, e => e as SlotEvent, RemovePlate);
            RegisterSignalHandler<HardwareReservationEvent>(QpSignals.RESERVE_HANDLER, e => e as HardwareReservationEvent, ReserveHandler);
            RegisterSignalHandler(QpSignals.FREE_HANDLER, FreeHandler);
            RegisterSignalHandler<HardwareReservationEvent>(QpSignals.RESERVE_STATION, e => e as HardwareReservationEvent, ReserveStation);
            RegisterSignalHandler<HardwareReservationEvent>(QpSignals.FREE_STATION, e => e as HardwareReservationEvent, FreeStation);
            RegisterSignalHandler(QpSignals.TC_START_RUN, TcStartRun);
            RegisterSignalHandler(QpSignals.TCIC_DONE, TcDone);
            RegisterSignalHandler(QpSignals.DR_AQUIRE_PLATE, DrAcquirePlate);
            RegisterSignalHandler(QpSignals.DRIC_PLATE_AQUIRED, DrPlateDone);
            RegisterSignalHandler<PlatePriorityUpdateEvent>(QpSignals.PLATE_PRIORITY_UPDATE, e => e as PlatePriorityUpdateEvent, PriorityUpdate);
            RegisterSignalHandler<TransportEvent>(QpSignals.HANDLER_MOVED_PLATE, e => e as TransportEvent, PlateMoved);

            RegisterSignalHandler<SlotEvent>(QpSignals.DG_IN_ERROR, e => e as SlotEvent, HandleDgInError);
            RegisterSignalHandler<SlotEvent>(QpSignals.TC_IN_ERROR, e => e as SlotEvent, HandleTcInError);
            RegisterSignalHandler<SlotEvent>(QpSignals.DR_IN_ERROR, e => e as SlotEvent, HandleDrInError);
            
            RegisterSignalHandler(QpSignals.HANDLER_ERROR, HandlePlateHandlerError);
        }

        private QState HandlePlateHandlerError(IQEvent arg)
        {
            Logger.LogMessage("Placing Handler in an error state");
            // The handler is not in _stationDevices, so its error is applied to _phDevice
            // directly.
            _phDevice.StationInError();
            return null;
        }

        private void HandleModuleError(HandlerCalibratedLocationIDs_e module)
        {
            // Modules without a station device are ignored.
            if (_stationDevices.TryGetValue(module, out IStationDevice device))
            {
                device.StationInError();
            }
        }

        private QState HandleDrInError(SlotEvent arg)
        {
            HandleModuleError(HandlerCalibratedLocationIDs_e.HandlerLocationDR);
            return null;
        }

        private QState HandleTcInError(SlotEvent arg)
        {
            HandleModuleError(HandlerCalibratedLocationIDs_e.HandlerLocationTC);
            return null;
        }

        private QState HandleDgInError(SlotEvent arg)
        {
            HandleModuleError(HandlerCalibratedLocationIDs_e.HandlerLocationDG);
            return null;
        }

        private QState PlateMoved(TransportEvent transportEvent)
        {
            var plate = transportEvent.Plate;
            var slot = plate.Plate.SlotNum;
            var currentStation = plate.CurrentStation;
            // Inbox and outbox slots change the priority state; a move into DG, TC or DR enters
            // that device; any other location has no effect here.
            if (currentStation.IsHotelInboxSlot())
            {
                Logger.LogMessage($"HwManager current station {currentStation} will not be an in use station for slot {slot}...");
                _platePrioritizationState = _platePrioritizationState.PlateMovedToInbox(slot);
            }
            else if(currentStation.IsHotelOutboxSlot())
            {
                _platePrioritizationState = _platePrioritizationState.PlateCompletedRun(slot);
            }
            else if (_stationDevices.TryGetValue(currentStation, out IStationDevice d))
            {
                d.EnterStation(slot);
            }
            return null;
        }

        private QState PriorityUpdate(PlatePriorityUpdateEvent priorityEvent)
        {
            Logger.LogMessage(priorityEvent, $"Requested priority update: {string.Join(",", priorityEvent.NewPriority)}");
            // The priority state is updated first, then every station reservation is cleared so
            // grants are worked out again on the next poll using the new order.
            _platePrioritizationState = _platePrioritizationState.PriorityUpdate(priorityEvent.NewPriority);
            _stationDevices.Values.ForEach(d => d.ClearReservations());
            return null;
        }

        private QState DrPlateDone(IQEvent arg)
        {
            // The DR station timer runs from DR_AQUIRE_PLATE to DRIC_PLATE_AQUIRED, and the TC
            // timer from TC_START_RUN to TCIC_DONE; the TC and DR devices were given these same
            // timers.
            Parameters.StationTimers.DrStationTimer.Stop();
            return null;
        }

        private QState DrAcquirePlate(IQEvent arg)
        {
            Parameters.StationTimers.DrStationTimer.Start();
            return null;
        }

        private QState TcDone(IQEvent arg)
        {
            Parameters.StationTimers.TcStationTimer.Stop();
            return null;
        }

        private QState TcStartRun(IQEvent arg)
        {
            Parameters.StationTimers.TcStationTimer.Start();
            return null;
        }

        private QState FreeStation(HardwareReservationEvent arg)
        {
            // In high priority, only freeing DR or TC moves the slot on.
            _platePrioritizationState.FreeStation(arg);
            return null;
        }

        private QState ReserveStation(HardwareReservationEvent arg)
        {
            // In high priority, requests from slots outside the high-priority list are dropped.
            _platePrioritizationState.ReserveStation(arg);
            return null;
        }

        private QState FreeHandler(IQEvent arg)
        {
            // FREE_HANDLER carries no reservation, so one is built from PlateInfo(0, 0f), the idle
            // handler location and the incoming signal.
            _phDevice.FreeStation(new HardwareReservationEvent(new PlateInfo(0, 0f), HandlerCalibratedLocationIDs_e.HandlerLocationIdle, arg.QpSignal()));

            return null;
        }

        private QState ReserveHandler(HardwareReservationEvent arg)
        {
            // Granted only when the handler is free and accepting; a grant publishes
            // HANDLER_RESERVED.
            _phDevice.ReserveStation(arg);
            return null;
        }

        private QState RemovePlate(SlotEvent arg)
        {
            Logger.LogMessage(arg, "Removing plate from hw running " + arg.Slot);
            // A removed plate goes through the same priority-state path as a completed run.
            _platePrioritizationState = _platePrioritizationState.PlateCompletedRun(arg.Slot);
            return null;
        }

        private QState AddPlate(PlateEvent arg)
        {
            Logger.LogMessage(arg, "Starting run plate on slot " + arg.Slot);
            var plate= arg.Plate;
            // Adding the same slot twice appends it twice to the priority list, while the plate
            // dictionary keeps only the latest plate.
            _priorityList.Add(plate.SlotNum);
            _plates[plate.SlotNum] = plate;
            return null;
        }

        private QState CheckStations(IQEvent arg)
        {
            // Each station device accepts the visitor, which decides whether to grant access.
            _stationDevices.Values.ForEach(sd => sd.Accept(_visitor));
            return null;
        }
    }
}
