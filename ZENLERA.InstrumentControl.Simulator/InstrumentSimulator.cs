/*
 * Simulates an instrument behind the Instrument.IInstrumentAPI surface. Most plate and door API
 * calls are wrapped as small ICommand objects and queued on a Messenger, and MessengerThread runs
 * them one at a time by calling back into the matching Handle* method. Those handlers, and the
 * state machines built in InitializeHsm, raise events through QF.Instance.Publish, and the state
 * machines report back through the many callback interfaces implemented here, which mostly forward
 * to the stored Instrument.IStatusCallback. The required call order is: the constructor, which
 * only validates the data folder; then Connect, which parses the full configuration, starts the
 * messenger thread and launches DiscoverAndStartInstrument once on a task. StartPlateProcessing
 * then loops over proxy events to time plate transport and report plate positions, while
 * calibration data is kept in a file in the configuration folder and answered after a timer delay.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

using InstrumentErrorCodes = Instrument.InstrumentErrorCodes;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;
using ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions;
using ZENLERA.InstrumentControl.Simulator.Model;
using ZENLERA.InstrumentControl.Simulator.Model.Messaging;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxDoorSM;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.StateMachine;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.TimeKeeping;
using ZENLERA.InstrumentControl.Simulator.Model.PlateScanned;
using ZENLERA.InstrumentControl.Simulator.Model.PlateScanner;
using ZENLERA.InstrumentControl.Simulator.Model.SampleProcessing;

using DotNet.Utils.QuantumFramework;
using DotNet.Utils.SystemExt;

using PriviNor.ddPCR.Instrument.DNA2.Data;

using PriviNor.ddPCR.DataDefinitions;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator
{
    public class InstrumentSimulator : Instrument.IInstrumentAPI, IDisposable, IInstrumentCommandHandlers, IPlateUpdateCallbacks,
                                       IDGStatusCallbacks, IThermalCyclerUpdateCallbacks, IDRStatusCallbacks, IInstrumentStatucCallbacks, IHandlerStatusCallbacks, IBottleUpdateCallbacks,
                                       ITimeRemainingUpdateCallbacks, IDoorStatusUpdateCallbacks, IInstrumentErrorCallbacks, IInstrumentErrorTrigger
    {
        /// <summary>
        /// Queue between API calls on the caller's thread and MessengerThread. It is created in the
        /// constructor and released in Dispose(bool).
        /// </summary>
        private readonly Messenger m_Messenger;
        /// <summary>
        /// Created by the first Connect that yields a configuration. The null check stops later
        /// Connect calls from starting a second reader of the same messenger.
        /// </summary>
        private Thread m_ControlTxThread;
        /// <summary>
        /// Receiver of every forwarded status. It is assigned only in the constructor, because
        /// SetCallBackStatus ignores its argument.
        /// </summary>
        private Instrument.IStatusCallback m_Callback;

        private readonly ISimConfiguration m_SimConfig;
        private readonly IInstrumentConfigParser m_ConfigParser;
        /// <summary>
        /// Null until DiscoverAndStartInstrument runs. GetAvailablePlateSlots, NewPlate and the
        /// queued plate commands therefore depend on Connect having finished startup first.
        /// </summary>
        private IPlateScanner m_PlateScanner;
        private readonly ILogger m_Logger;
        private readonly IErrorResultVisitor m_ErrorHandler;
        private readonly IPlateInfoScannedHandler m_ScannedHandler;
        /// <summary>
        /// Built in DiscoverAndStartInstrument before InitializeHsm, which hands it to the Dr state
        /// machine factory method. This means the assignment must come before that call.
        /// </summary>
        private PlateRunner m_PlateRunner;
        /// <summary>
        /// Taken from m_ConfigParser.Config in Connect and null before then. GetInstrumentInfo
        /// checks for that null case.
        /// </summary>
        private InstrumentControlConfig m_InstrumentControlConfig;

        // State Machine Stuff 
        private readonly IQF _dispatcher = new StateMessageDispatcher();
        /// <summary>
        /// Built from the configured bottles during discovery. Reservations are cleared both when a
        /// plate is cancelled and by UnreserveVolumes.
        /// </summary>
        private BottleReservationManager _bottleReservationManager;
        /// <summary>
        /// Supplies the total plate time that is published as an INITIALIZE_ESTIMATED_TIME event
        /// for each added plate.
        /// </summary>
        private IElpasedTimeCalculator _estimatedTimeCalculator;
        /// <summary>
        /// Last status passed through InstrumentStatusUpdate. InstrumentHadError and
        /// InstrumentErrorCleared send FAULT and IDLE straight to the client without touching this
        /// field.
        /// </summary>
        private Instrument.InstrumentStatus m_Status;
        private bool m_Disposed;
        /// <summary>
        /// Returned unchanged by GetInstrumentVersion.
        /// </summary>
        private string InstrumentVersion = "";

        /// <summary>
        /// These fields hold the factory and the state machines it creates in InitializeHsm. Each
        /// is created and started at most once, guarded by _initialized.
        /// </summary>
        private HardwareStateMachineFactory _stateMachineFactory;
        private HwManager _hwManager;
        private BottleSM _bottleHsm;
        private Dg _dgHsm;
        private Tc _tcHsm;
        private Dr _drHsm;
        private Robot _robot;
        /// <summary>
        /// Source of the events awaited by StartPlateProcessing. EventProxy decides which signals
        /// reach it.
        /// </summary>
        private EventProxy _updater;
        /// <summary>
        /// Stays null unless the configuration reports inbox doors as available.
        /// </summary>
        private InboxDoorSM _inboxDoorHsm;

        /// <summary>
        /// One plate processor per configured plate slot. The key is the slot whose enum value
        /// equals the PlateInfos index, so index 2 maps to (Instrument.Slots)2.
        /// </summary>
        private IDictionary<Instrument.Slots, PlateProcessor> _procesors =
            new Dictionary<Instrument.Slots, PlateProcessor>();

        /// <summary>
        /// Per-slot elapsed-time machines, filled in the same loop and with the same keys as
        /// _procesors.
        /// </summary>
        private IDictionary<Instrument.Slots, TimeElapsedHsm> _timesElapsed =
            new Dictionary<Instrument.Slots, TimeElapsedHsm>();

        /// <summary>
        /// Set at the end of DiscoverAndStartInstrument. Once it is true, another discovery returns
        /// at once and InitializeHsm only publishes INSTRUMENT_RUN_START.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Raised by ScanAndAllocateSlot when a scan command is queued, and lowered in
        /// NewPlateScanned once the scanner reports the assigned slot.
        /// </summary>
        private bool _slotBeingAllocated;

        /// <summary>
        /// Source of the error code table for TriggerInstrumentError and ClearInstrumentError. It
        /// is built from the sim configuration in the constructor.
        /// </summary>
        private readonly DNA2InstrumentErrorHandlerAdapter _instrumentErrorHandler;
        /// <summary>
        /// Makes the missing-error-codes message box appear only once per simulator instance
        /// instead of on every trigger.
        /// </summary>
        private bool _noErrorCodesErrorFlagged;

        #region IInstrumentUpdateCalusbacks

        /// <summary>
        /// The callback methods in this region run on whatever thread the state machines call them
        /// from. Each passes its data to m_Callback, unchanged or only reshaped.
        /// </summary>
        public void DoorStatusUpdate(Instrument.DoorStatus status)
        {
            m_Callback.DoorStatusUpdate(status);
        }

        public void InstrumentStatusUpdate(Instrument.InstrumentStatus status)
        {
            // Caching before forwarding keeps m_Status equal to the last status the client
            // received through this method.
            m_Status = status;
            m_Callback.InstrumentStatusUpdate(status);
        }

        public void DGStatusUpdate(Instrument.DGStatus dgStatus)
        {
            m_Callback.DGStatusUpdate(dgStatus);
        }

        public void DRStatusCallbacks(Instrument.DRStatus drStatus)
        {
            m_Callback.DRStatusUpdate(drStatus);
        }

        public void WellStatusChanged(Instrument.Slots slot, byte wellnum, Instrument.WellStatus wellStatus)
        {
            m_Callback.WellStatusChanged(slot, wellnum, wellStatus);
        }

        public void HandlerStatusUpdate(Instrument.HandlerStatus handlerStatus)
        {
            m_Callback.HandlerStatusUpdate(handlerStatus);
        }

        public void NewPlateScanned(Instrument.BulkDataPlateRfidTag plateTag, Instrument.Slots assignedSlot)
        {
            // Clears the allocation flag set when the scan was queued, before telling the client
            // which slot the plate was given.
            _slotBeingAllocated = false;
            m_Callback.NewPlateScanned(plateTag, assignedSlot);
        }

        public void PlateStatusUpdate(Instrument.Slots slotNum, Instrument.PlateStatus state)
        {
            m_Callback.PlateStatusUpdate(slotNum, state);
        }

        public void SlotStatusUpdate(Instrument.Slots slotNum, Instrument.SlotLifecycleStatus status)
        {
            m_Callback.SlotStatusChanged(slotNum, status);
        }

        public void PriorityUpdate(IEnumerable<Instrument.Slots> newPriorityList)
        {
            // Each slot enum is cast to its int value, so a priority list of slots 3, 0, 1 becomes
            // a VectorInt holding 3, 0, 1.
            m_Callback.PriorityUpdate(new Instrument.VectorInt(newPriorityList.Cast<int>().ToList()));
        }

        public IEnumerable<Instrument.Slots> GetAvailablePlateSlots()
        {
            // Relies on m_PlateScanner, so it works only after discovery has created the scanner.
            return m_PlateScanner.GetAvailablePlateSlots();
        }

        public void ThermalCyclerStatusUpdate(Instrument.TCStatus tcStatus)
        {
            m_Callback.TCStatusUpdate(tcStatus);
        }

        public void ThermalCyclerStateUpdate(ThermalCyclerStepInformation stepInfo)
        {
            // Unpacks the step record into the client's flat argument list, in this order: time,
            // sample and lid temperature, load, encoder, event number, step and cycle.
            m_Callback.TcReadbackUpdate(stepInfo.Time, stepInfo.SampleTemp, stepInfo.LidTemp,
                stepInfo.Load, stepInfo.Encoder, stepInfo.EvNum,
                stepInfo.Step, stepInfo.Cycle);
        }

        /// <summary>
        /// Reads the bottle's reservoir level into the value setter and marks the bottle present. A
        /// null tag only sets presence to false and leaves that bottle entry at its default.
        /// </summary>
        private void AssignBottleTagProperty(Instrument.IBottleTag bottle, Action<uint> action, Action<bool> isPresent)
        {
            if (bottle == null)
            {
                isPresent(false);
                return;
            }

            action(bottle.ReservoirLevel());
            isPresent(true);
        }

        /// <summary>
        /// Builds one BottleTags covering all eight bottle positions. Each present bottle is
        /// wrapped in its Sim bottle type carrying the current reservoir level, and the whole set
        /// is sent in one BottlesChanged call.
        /// </summary>
        public void BottleUpdate(RealBottleTags realBottleTags)
        {
            var tags = new Instrument.BottleTags();

            AssignBottleTagProperty(realBottleTags.DrOil1, v => tags.D1 = new SimBottleDrD1(v), p => tags.IsD1Present = p);
            AssignBottleTagProperty(realBottleTags.DrOil2, v => tags.D2 = new SimBottleDrD2(v), p => tags.IsD2Present = p);
            AssignBottleTagProperty(realBottleTags.DgProbe1, v => tags.P1 = new SimBottleDgP1(v), p => tags.IsP1Present = p);
            AssignBottleTagProperty(realBottleTags.DgProbe2, v => tags.P2 = new SimBottleDgP2(v), p => tags.IsP2Present = p);
            AssignBottleTagProperty(realBottleTags.DgEvaGreen1, v => tags.E1 = new SimBottleDgE1(v), p => tags.IsE1Present = p);
            AssignBottleTagProperty(realBottleTags.DgEvaGreen2, v => tags.E2 = new SimBottleDgE2(v), p => tags.IsE2Present = p);
            AssignBottleTagProperty(realBottleTags.Waste1, v => tags.W1 = new SimBottleDrW1(v), p => tags.IsW1Present = p);
            AssignBottleTagProperty(realBottleTags.Waste2, v => tags.W2 = new SimBottleDrW2(v), p => tags.IsW2Present = p);

            m_Callback.BottlesChanged(tags);
        }

        public void BottleVolumes(RealBottleTags realBottleTags)
        {
            // An absent bottle reports zero. The null-conditional call yields null, which ?? turns
            // into 0, so a missing Waste2 and an empty Waste2 look the same to the client.
            m_Callback.VolumeChanged(new Instrument.BottleVolumes
            {
                D1 = (uint?)realBottleTags.DrOil1?.ReservoirLevel() ?? 0,
                D2 = (uint?)realBottleTags.DrOil2?.ReservoirLevel() ?? 0,
                P1 = (uint?)realBottleTags.DgProbe1?.ReservoirLevel() ?? 0,
                P2 = (uint?)realBottleTags.DgProbe2?.ReservoirLevel() ?? 0,
                E1 = (uint?)realBottleTags.DgEvaGreen1?.ReservoirLevel() ?? 0,
                E2 = (uint?)realBottleTags.DgEvaGreen2?.ReservoirLevel() ?? 0,
                W1 = (uint?)realBottleTags.Waste1?.ReservoirLevel() ?? 0,
                W2 = (uint?)realBottleTags.Waste2?.ReservoirLevel() ?? 0,
            });
        }

        public void UpdateTimeRemaining(Instrument.Slots slot, int remainingSeconds)
        {
            m_Callback.PlateTimingStatusUpdate(slot, remainingSeconds);
        }

        public void InstrumentHadError(Instrument.InstrumentErrorType type, Instrument.InstrumentErrorCodes code)
        {
            // FAULT is sent before the error itself.
            m_Callback.InstrumentStatusUpdate(Instrument.InstrumentStatus.FAULT);
            m_Callback.InstrumentHadError(type, code);
        }

        public void InstrumentErrorCleared(Instrument.InstrumentErrorCodes code)
        {
            // The clear is reported before the return to IDLE, which is the reverse of the order
            // in InstrumentHadError.
            m_Callback.InstrumentClearedError(code);
            m_Callback.InstrumentStatusUpdate(Instrument.InstrumentStatus.IDLE);
        }

        #endregion

        /// <summary>
        /// Runs on m_ControlTxThread and handles messages for as long as ReceiveMessage yields
        /// them. Commands run here one after another, so the Handle* methods reached through this
        /// path never overlap each other.
        /// </summary>
        private void MessengerThread()
        {
            foreach (var msg in m_Messenger.ReceiveMessage())
            {
                // A message that already carries an error goes to the logging visitor, and its
                // command is not executed.
                if (msg.HasError)
                {
                    msg.Error.Accept(m_ErrorHandler);
                    continue;
                }

                // Passing this lets the command call back into its Handle* method through
                // IInstrumentCommandHandlers.
                var errorResult = msg.Command.Execute(this);
                if (errorResult.Error == false)
                {
                    continue;
                }
                
                // A failed command is only logged, and the loop moves on to the next message.
                errorResult.Accept(m_ErrorHandler);
            }
        }
        
        #region InstrumentCommandCallbacks

        /// <summary>
        /// Each nested command captures its arguments when it is sent. It calls exactly one handler
        /// when MessengerThread executes it.
        /// </summary>
        private class NewPlateCommand : ICommand
        {
            public IErrorResult Execute(IInstrumentCommandHandlers sim)
            {
                return sim.HandleNewPlateCommand();
            }
        }

        public IErrorResult HandleNewPlateCommand()
        {
            // Starts scanning with this object as the receiver of scan results, such as
            // NewPlateScanned.
            return m_PlateScanner.StartScanning(this);
        }

        private class CancelPlateMessage : ICommand
        {
            private readonly Instrument.Slots _slotNum;
            public CancelPlateMessage(Instrument.Slots slotNum)
            {
                _slotNum = slotNum;
            }

            public IErrorResult Execute(IInstrumentCommandHandlers sim)
            {
                return sim.HandleCancelPlateCommand(_slotNum);
            }
        }

        public IErrorResult HandleCancelPlateCommand(Instrument.Slots slotnum)
        {
            m_Logger.LogMessage($"Processing Remove plate request for plate {slotnum}");

            // Every bottle reservation is dropped, not only those tied to this slot, before the
            // scanner removes the plate.
            _bottleReservationManager.RemoveReservations();
            
            return m_PlateScanner.RemovePlate(this, slotnum);
        }

        private class AddPlateMessage : ICommand
        {
            private readonly Instrument.PlateInfo _plateInfo;
            public AddPlateMessage(Instrument.PlateInfo plateInfo)
            {
                _plateInfo = plateInfo;
            }

            public IErrorResult Execute(IInstrumentCommandHandlers sim)
            {
                return sim.HandleAddPlateCommand(_plateInfo);
            }
        }

        public IErrorResult HandleAddPlateCommand(Instrument.PlateInfo plateInfo)
        {
            m_Logger.LogMessage($"Processing Add plate request for plate: {plateInfo.SlotNum}\n" +
                                $"DG? {plateInfo.DoDg}, TC? {plateInfo.DoTc}, DR? {plateInfo.DoDr}\n" +
                                $"Num Wells: {plateInfo.DrInfo.NumOfWells}\n" +
                                $"RIP Folder: {plateInfo.RipFolderPath}\n");
            
            // Converts the client's plate info into the run form used by the time calculator and
            // by the PROC_ADD_PLATE event.
            var addPlate = plateInfo.CreateRunPlateInfo();

            // Each well index is turned into a name using the layout arguments 8 and 12, and the
            // names are joined with commas for the log.
            var wellNamesList = "Processing Wells: " +
                                string.Join(",", addPlate.Dr.Wells.Select(w =>
                                    PriviNor.Shared.WellNameUtils.GetWellName(w.WellIndex, 8, 12)));

            m_Logger.LogMessage(wellNamesList);

            // The estimated-time event is published before the PROC_ADD_PLATE event, and both
            // carry the same run plate object.
            var estimatedTime = _estimatedTimeCalculator.CalculateTotalPlateTime(addPlate);
            var estimatedTimeEvent = new EstimatedTimeEvent(addPlate, estimatedTime, QpSignals.INITIALIZE_ESTIMATED_TIME);
            QF.Instance.Publish(estimatedTimeEvent);

            var @event = new PlateEvent(addPlate, QpSignals.PROC_ADD_PLATE);

            QF.Instance.Publish(@event);

            // Success here only means both events were handed to QF.Instance.Publish. Any later
            // plate problem reaches the client through the callbacks instead.
            return new NoErrorResult();
        }

        private class SetPriorityMessage : ICommand
        {
            private readonly IEnumerable<Instrument.Slots> _newOrder;

            public SetPriorityMessage(IEnumerable<Instrument.Slots> newOrder)
            {
                _newOrder = newOrder;
            }

            public IErrorResult Execute(IInstrumentCommandHandlers sim)
            {
                return sim.HandleSetPriorityCommand(_newOrder);
            }
        }

        public IErrorResult HandleSetPriorityCommand(IEnumerable<Instrument.Slots> newPriority)
        {
            // The new order is passed on as given, with no check for missing or repeated slots.
            QF.Instance.Publish(new PlatePriorityUpdateEvent(QpSignals.PLATE_PRIORITY_UPDATE, newPriority));
            
            return new NoErrorResult();
        }

        private class EntryDoorStateUpdateMessage : ICommand
        {
            private readonly Instrument.DoorControl _doorControl;

            public EntryDoorStateUpdateMessage(Instrument.DoorControl doorControl)
            {
                _doorControl = doorControl;
            }

            public IErrorResult Execute(IInstrumentCommandHandlers sim)
            {
                return sim.HandleEntryDoorControlCommand(_doorControl);
            }
        }

        public IErrorResult HandleEntryDoorControlCommand(Instrument.DoorControl state)
        {
            // Only OPEN and CLOSE are mapped. Any other DoorControl value publishes nothing and
            // still returns success.
            switch (state)
            {
                case Instrument.DoorControl.OPEN:
                    QF.Instance.Publish(new QEvent((int)QpSignals.INBOX_DOOR_OPEN_COMMAND));
                    break;
                case Instrument.DoorControl.CLOSE:
                    QF.Instance.Publish(new QEvent((int)QpSignals.INBOX_DOOR_CLOSE_COMMAND));
                    break;
            }
            return new NoErrorResult();
        }

        #endregion

        /****************************** End ICallback Functions*****************************/
        private void ValidateDataFilePath(string simDataFilesPath)
        {
            // Each failed check logs the problem, shows a message box and ends the process with
            // exit code -1.
            if (string.IsNullOrEmpty(simDataFilesPath))
            {
                m_Logger.LogMessage("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! No sim data file path specified !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
                SimMessageBox.Display("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! No sim data file path specified !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!", "Cannot start sim");

                Environment.Exit(-1);
                return;
            }

            // A relative path arrives here already combined with the configuration folder by the
            // handler attached in the constructor.
            if (!Directory.Exists(simDataFilesPath))
            {
                m_Logger.LogMessage("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! THIS DATA FOLDER DOES NOT EXIST: " + simDataFilesPath + " !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
                Model.Messaging.SimMessageBox.Display("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! THIS DATA FOLDER DOES NOT EXIST " + simDataFilesPath + " !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!", "Cannot start sim");

                Environment.Exit(-1);
                return;
            }

            var dataFilesPathDirInfo = new DirectoryInfo(simDataFilesPath);
            // Even an existing folder must pass SimDataFolderValidator. Its failure is reported as
            // no QLB data files being found.
            var success = SimDataFolderValidator.ValidateSimDataFolder(dataFilesPathDirInfo);

            if (!success)
            {
                m_Logger.LogMessage("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! NO QLB DATA FILES FOUND IN THIS SIM FOLDER: " + simDataFilesPath + " !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
                Model.Messaging.SimMessageBox.Display("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! NO QLB DATA FILES FOUND IN THIS SIM FOLDER: " + simDataFilesPath + " !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!", "Cannot start sim");

                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// Subscribes to every QpSignals value except the last one returned by GetValues. For
        /// example, with values A, B and C, only A and B would be subscribed.
        /// </summary>
        private class EventProxy : DotNet.Utils.QuantumFramework.EventProxyBase
        {
            public override void InitializeSubscriptions()
            {
                var arr = DotNet.Utils.Conversion.GetValues<QpSignals>().ToArray();

                SubscribeToEvents(Array.ConvertAll(arr.Take(arr.Length - 1).ToArray(), s => (int)s));
            }
        }

        /// <summary>
        /// Loop started by InitializeHsm and never awaited. It takes each event from _updater,
        /// waits the configured time to mimic the hardware step, then publishes the follow-up event
        /// or client status.
        /// </summary>
        private async Task StartPlateProcessing()
        {
            try
            {
                // from and to hold the endpoints of the most recent TransportEvent. Events of
                // other types leave them unchanged across iterations.
                var from = HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot1;
                var to = HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot1;

                while (true)
                {
                    var evnt = await _updater.GetEvent();

                    // Only a TransportEvent carries endpoints and a plate. For every other event
                    // type, transportEvent stays null.
                    var transportEvent = evnt as TransportEvent;
                    if (transportEvent != null)
                    {
                        from = transportEvent.From;
                        to = transportEvent.To;
                    }

                    switch ((QpSignals)evnt.QSignal)
                    {
                        case QpSignals.UnloadPlate:
                            // Unloading and loading each wait a configured time. This chains
                            // UnloadPlate to PlateUnloaded to PlateMoved, and each new event is
                            // republished with the same plate and endpoints.
                            await Task.Delay(m_InstrumentControlConfig.PlateUnloadingTime);

                            QF.Instance.Publish(new TransportEvent(transportEvent.Plate, transportEvent.From,
                                                                   transportEvent.To, QpSignals.PlateUnloaded));
                            break;
                        case QpSignals.PlateUnloaded:
                            await Task.Delay(m_InstrumentControlConfig.PlateLoadingTime);

                            QF.Instance.Publish(new TransportEvent(transportEvent.Plate, transportEvent.From,
                                                                   transportEvent.To, QpSignals.PlateMoved));
                            break;
                        case QpSignals.PlateMoved:
                            // A move without plate details is only acknowledged with
                            // HANDLER_MOVED_PLATE. No plate status is sent to the client.
                            if (transportEvent == null)
                            {
                                QF.Instance.Publish(new QEvent((int)QpSignals.HANDLER_MOVED_PLATE));
                                break;
                            }

                            var plate = transportEvent.Plate;
                            var slot = plate.Plate.SlotNum;
                            var notified = false;

                            // Arrival is checked first, and the source decides the status only
                            // when the destination is none of these locations. For example, DG to
                            // TC reports IN_TC, while TC to an unlisted location reports OUT_TC.
                            switch (to)
                            {
                                case HandlerCalibratedLocationIDs_e.HandlerLocationDG:
                                    notified = true;
                                    m_Logger.LogMessage("Notifying App of plate being in Droplet Generator");
                                    m_Callback.PlateStatusUpdate(slot, Instrument.PlateStatus.IN_DG);
                                    break;
                                case HandlerCalibratedLocationIDs_e.HandlerLocationDR:
                                    notified = true;
                                    m_Logger.LogMessage("Notifying App of plate being in Droplet Reader");
                                    m_Callback.PlateStatusUpdate(slot, Instrument.PlateStatus.IN_DR);
                                    break;
                                case HandlerCalibratedLocationIDs_e.HandlerLocationTC:
                                    notified = true;
                                    m_Logger.LogMessage("Notifying App of plate being in Thermal Cycler");
                                    m_Callback.PlateStatusUpdate(slot, Instrument.PlateStatus.IN_TC);
                                    break;
                                case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot1:
                                case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot2:
                                case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot3:
                                case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot4:
                                case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot5:
                                    notified = true;
                                    m_Logger.LogMessage("Notifying App of plate being in outbox slot");
                                    m_Callback.PlateStatusUpdate(slot, Instrument.PlateStatus.IN_OUT);
                                    break;
                                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot1:
                                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot2:
                                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot3:
                                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot4:
                                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot5:
                                    notified = true;
                                    m_Logger.LogMessage("Notifying App of plate going to back inbox from DG");
                                    m_Callback.PlateStatusUpdate(slot, Instrument.PlateStatus.OUT_DG_TO_IN);
                                    break;
                            }

                            if (!notified)
                            {
                                // Leaving an entry hotel slot for an unlisted destination is
                                // treated as the plate being taken out of the inbox, so the
                                // scanner is told to free that slot.
                                switch (from)
                                {
                                    case HandlerCalibratedLocationIDs_e.HandlerLocationDG:
                                        m_Logger.LogMessage("Notifying App of plate being out of Droplet Generator");
                                        m_Callback.PlateStatusUpdate(slot, Instrument.PlateStatus.OUT_DG);
                                        break;
                                    case HandlerCalibratedLocationIDs_e.HandlerLocationDR:
                                        m_Logger.LogMessage("Notifying App of plate being out of Droplet Reader");
                                        m_Callback.PlateStatusUpdate(slot, Instrument.PlateStatus.OUT_DR);
                                        break;
                                    case HandlerCalibratedLocationIDs_e.HandlerLocationTC:
                                        m_Logger.LogMessage("Notifying App of plate being out of Thermal Cycler");
                                        m_Callback.PlateStatusUpdate(slot, Instrument.PlateStatus.OUT_TC);
                                        break;
                                    case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot1:
                                    case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot2:
                                    case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot3:
                                    case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot4:
                                    case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot5:
                                        m_Logger.LogMessage("Plate removed from inbox slot!");
                                        m_PlateScanner.PlateRemoved(this, slot);
                                        break;
                                }
                            }

                            // The plate's station is updated before HANDLER_MOVED_PLATE is
                            // published, so listeners see the new location.
                            plate.CurrentStation = to;
                            QF.Instance.Publish(new TransportEvent(plate, from, to,
                                                                   QpSignals.HANDLER_MOVED_PLATE));
                            break;
                        case QpSignals.DRIC_PLATE_EXCHANGE:
                            // Plate exchange steps wait a fixed second before replying with a
                            // SlotEvent on NONE_SLOT. RFID reads wait the configured processing
                            // time instead.
                            await Task.Delay(1000);
                            QF.Instance.Publish(new SlotEvent(Instrument.Slots.NONE_SLOT, QpSignals.DRIC_READY_TO_RECEIVE));
                            break;
                        case QpSignals.DRIC_PLATE_EXCHANGE_DONE:
                            await Task.Delay(1000);
                            QF.Instance.Publish(new SlotEvent(Instrument.Slots.NONE_SLOT, QpSignals.DRIC_READY));
                            break;
                        case QpSignals.RFID_READ:
                            await Task.Delay(m_InstrumentControlConfig.RFIDProcessingTime);
                            QF.Instance.Publish(new SlotEvent(Instrument.Slots.NONE_SLOT, QpSignals.RFID_DONE));
                            break;
                        case QpSignals.INSTRUMENT_MODULE_ERROR_INJECTED:
                            // An injected error event that lacks code info is skipped.
                            var errorEvent = evnt as InstrumentErrorEvent;
                            if (errorEvent == null || errorEvent.ErrorCodeInfo == null)
                            {
                                break;
                            }

                            var module = (InstrumentModules)errorEvent.ErrorCodeInfo.Module;
                            var errorType = (Instrument.InstrumentErrorType)errorEvent.ErrorCodeInfo.ErrorType;

                            // A service-call error on the handler publishes HANDLER_SERVICE_CALL
                            // and returns, which ends this loop for good. After that, no further
                            // transport events are answered.
                            if (module == InstrumentModules.Handler && errorType == Instrument.InstrumentErrorType.SERVICE_CALL)
                            {
                                QF.Instance.Publish(new QEvent((int)QpSignals.HANDLER_SERVICE_CALL));
                                m_Logger.LogMessage("Service call on handler injected... will no longer transit plates");
                                return;
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and also ends the loop. InitializeHsm starts the loop
                // only during the first initialization.
                m_Logger.LogMessage(e.ToString());
            }
        }

        /// <summary>
        /// Stores its collaborators and builds the error visitor, the scanned-plate handler and the
        /// messenger. It then reads the config file once with a path-only parser, solely so the
        /// data folder can be checked; the full parse happens in Connect.
        /// </summary>
        public InstrumentSimulator(Instrument.IStatusCallback cb, ISimConfiguration simConfig, IInstrumentConfigParser parser, ILogger logger)
        {
            m_Callback = cb;
            m_SimConfig = simConfig;
            m_ConfigParser = parser;
            m_Logger = logger;
            m_ErrorHandler = new LogErrorResultVisitor(m_Logger);
            m_ScannedHandler = new PlateInfoScannedHandler(new DGChipsConverter(16), m_Logger);
            m_Messenger = new Messenger(m_Logger);
            _instrumentErrorHandler =
                new DNA2InstrumentErrorHandlerAdapter(simConfig);

            ThermalProtocolInitializer.Initialize();

            /********** Get configuration data from the instrument simulator- initial startup ********/

            // Get the location for the data files folder
            var partial = new JSONInstrumentConfigParserDataPathOnly(m_Logger);

            // The handler has to be attached before parsing, because the parser raises the event
            // during Parse.
            // A relative data folder is taken from the configuration folder.
            partial.DataFilesPathEvent += p => ValidateDataFilePath(string.IsNullOrEmpty(p) ? p : Path.Combine(SimConfigurationFolder.Of(m_SimConfig), p));

            // A parse error here ends the process inside ReadInstrumentConfigFile. A missing file
            // throws out of the constructor from the StreamReader.
            ReadInstrumentConfigFile(partial);
        }

        /// <summary>
        /// Opens the file named by m_SimConfig.FileName inside the configuration folder and parses
        /// it with the given parser. On a parse error it logs, shows a message box and ends the
        /// process with exit code -1; on success it only logs.
        /// </summary>
        private IErrorResult ReadInstrumentConfigFile(IInstrumentConfigParser parser)
        {
            // The config path is relative to the simulator's configuration folder. For example, a
            // path of "Sim" becomes C:\Sim\<FileName> when Windows is on C:.
            var filePath = Path.Combine(SimConfigurationFolder.Of(m_SimConfig),m_SimConfig.FileName);
            using (var readStream = new StreamReader(filePath))
            {
                var result = parser.Parse(readStream);
                if (result.Error)
                {
                    result.Accept(m_ErrorHandler);
                    SimMessageBox.Display("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! ERROR PARSING SIM CONFIGURATION FILE " + result.ErrorMessage + " !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!", "Cannot start sim");

                    Environment.Exit(-1);
                    return result;
                }
                else
                {
                    m_Logger.LogMessage($"Successful parsing of instrument simulator config file: {filePath}");
                }

                return result;
            }
        }

        /// <summary>
        /// On first use, creates and starts every hardware state machine, then the updater proxy
        /// and the per-slot machines, and finally launches the transport loop.
        /// </summary>
        private void InitializeHsm(InstrumentControlConfig config)
        {
            if (_initialized)
            {
                QF.Instance.Publish(new QEvent((int)QpSignals.INSTRUMENT_RUN_START));
                return;
            }

            _stateMachineFactory = new HardwareStateMachineFactory(config, m_Logger);
            // The hardware manager receives this object for each of its eight callback parameters.
            _hwManager = _stateMachineFactory.CreateHardwareManagerStateMachine(this, this, this, this, this, this, this, this);
            _bottleHsm = _stateMachineFactory.CreateBottleStateMachine(this);
            _dgHsm = _stateMachineFactory.CreateDgStateMachine(this);
            _tcHsm = _stateMachineFactory.CreateTcStateMachine(this);
            _drHsm = _stateMachineFactory.CreateDrStateMachine(this, m_PlateRunner);
            _robot = _stateMachineFactory.CreateRobotStateMachine(this);
            
            HardwareStateMachineStarter.Start(_hwManager);
            HardwareStateMachineStarter.Start(_bottleHsm);
            HardwareStateMachineStarter.Start(_tcHsm);
            HardwareStateMachineStarter.Start(_dgHsm);
            HardwareStateMachineStarter.Start(_drHsm);
            HardwareStateMachineStarter.Start(_robot);

            if (config.InboxDoorsAvailable)
            {
                _inboxDoorHsm = _stateMachineFactory.CreateInboxDoorStateMachine(this);
                HardwareStateMachineStarter.Start(_inboxDoorHsm);
            }

            // The proxy must be started before StartPlateProcessing begins awaiting its events.
            _updater = new EventProxy();
            ((QActive)_updater).Start(UpdaterPriority);

            // Creates one processor and one elapsed-time machine per configured slot. The loop
            // index is used both as the slot and as the start argument, so four PlateInfos give
            // slots 0 to 3.
            for (var i = 0; i < m_InstrumentControlConfig.PlateInfos.Count; i++)
            {
                var slot = (Instrument.Slots)i;
                _procesors.Add(slot, _stateMachineFactory.CreatePlateProcessorStateMachine(slot));
                HardwareStateMachineStarter.Start(_procesors[slot], i);
                _timesElapsed.Add(slot, _stateMachineFactory.CreateTimeElapsedStateMachine(this, slot));
                HardwareStateMachineStarter.Start(_timesElapsed[slot], i);
            }

            // Forget lets the loop run without being awaited. Its exceptions are caught and logged
            // inside the loop.
            StartPlateProcessing().Forget();
        }

        /// <summary>
        /// Runs on a task started by Connect and does its work only once. It reports START_UP,
        /// builds the plate runner on the data folder under the configuration folder, the bottle
        /// manager and the time calculator, starts the state machines, then creates the plate
        /// scanner.
        /// </summary>
        private void DiscoverAndStartInstrument(InstrumentControlConfig obj)
        {
            if (_initialized)
                return;

            m_Logger.LogMessage("Discovering and starting modules within instrument simulator");

            m_Callback.InstrumentStatusUpdate(Instrument.InstrumentStatus.START_UP);
            m_PlateRunner = new PlateRunner(m_Logger, new DirectoryInfo(Path.Combine(SimConfigurationFolder.Of(m_SimConfig), obj.DataFilesLocation)));
            _bottleReservationManager = new BottleReservationManager(obj.Bottles);
            _estimatedTimeCalculator = new ElapsedTimeCalculator(new PlateTourBuilder(), obj);

            InitializeHsm(obj);

            // The scanner receives a factory that builds one InboxHsm per plate and index. Each
            // InboxHsm gets its own QTimer-based timer and shares _dispatcher.
            m_PlateScanner = new PlateHsmScanner(obj, m_Logger, new LinearSlotChooser(),
                                            (plate, index) => new InboxHsm(m_Logger, obj, this, this, m_ScannedHandler, plate, q => new QPTimer(new QTimer(q)),
                                                               () => _dispatcher,
                                                               (p, l, d, t, q) => new InboxInitialState(p, l, d, t, q)));

            // Set only after every earlier step has completed.
            _initialized = true;
        }

        public void GetInstrumentInfo(Instrument.InstrumentInfo info)
        {
            // Both guards log and return, leaving info exactly as the caller passed it.
            if (info == null)
            {
                m_Logger.LogMessage("GetInstrumentInfo: info parameter cannot be null");
                return;
            }

            if (m_InstrumentControlConfig == null)
            {
                m_Logger.LogMessage("GetInstrumentInfo: Instrument Config Not Yet Parsed");
                return;
            }

            info.IsDgPresent = m_InstrumentControlConfig.DGPresent;
            info.IsDrPresent = m_InstrumentControlConfig.DRPresent;
            info.IsTcPresent = m_InstrumentControlConfig.TCPresent;
            info.IsPhPresent = m_InstrumentControlConfig.PHPresent;
            // The slot count equals the number of configured PlateInfos, the same count
            // InitializeHsm uses when it creates slot machines.
            info.NumOfSlotsInHotel = m_InstrumentControlConfig.PlateInfos.Count;
            info.SerialNumber = m_InstrumentControlConfig.InstrumentSerialNumber;
            info.DgModuleSerialNumber = m_InstrumentControlConfig.DgModuleSerialNumber;
            info.TcModuleSerialNumber = m_InstrumentControlConfig.TcModuleSerialNumber;
            info.DrModuleSerialNumber = m_InstrumentControlConfig.DrModuleSerialNumber;
            info.InstrumentFwVersion = m_InstrumentControlConfig.FirmwareVersion;
            info.Nodes = CreateNodesInfo();

            m_Logger.LogMessage($"GetInstrumentInfo request being fulfilled: " +
                                $" DGPresent: {info.IsDgPresent}\n" +
                                $" DRPresent: {info.IsDrPresent}\n" +
                                $" TCPresent: {info.IsTcPresent}\n" +
                                $" PHPresent: {info.IsPhPresent}\n" +
                                $" Slots: {info.NumOfSlotsInHotel}\n" +
                                $" SerialNumber: {info.SerialNumber}\n" +
                                $" DgModuleSerialNumber: {info.DgModuleSerialNumber}\n" +
                                $" TcModuleSerialNumber: {info.TcModuleSerialNumber}\n" +
                                $" DrModuleSerialNumber: {info.DrModuleSerialNumber}\n" +
                                $" Firmware: {info.InstrumentFwVersion}\n");
        }
        
        /// <summary>
        /// Copies every configured node into a new vector on each call.
        /// </summary>
        private Instrument.VectorNodeInfo CreateNodesInfo()
        {
            var nodes = new Instrument.VectorNodeInfo();

            foreach (var node in m_InstrumentControlConfig.Nodes)
            {
                nodes.Add(node);
            }

            return nodes;
        }

        public string GetInstrumentVersion()
        {
            return InstrumentVersion;
        }

        /// <summary>
        /// Parses the full configuration, stores it, starts the messenger thread once and launches
        /// discovery on a task without waiting. As a result, a true return does not mean the state
        /// machines are already running.
        /// </summary>
        public bool Connect()
        {
          try {
              // Exceptions from opening or parsing the file land in the catch below, and Connect
              // then returns false.
              var res = ReadInstrumentConfigFile(m_ConfigParser); 
              
              if(res.Error)
              {
                  res.Accept(m_ErrorHandler);
                  m_Logger.LogMessage("FATAL ERROR: Could not properly parse the config file!");
                  return false;
              }

              m_InstrumentControlConfig = m_ConfigParser.Config;

              // Start control thread
              if (m_InstrumentControlConfig != null)
              {
                  if (m_ControlTxThread == null)
                  {
                      m_ControlTxThread = new Thread(MessengerThread) { IsBackground = true };
                      m_ControlTxThread.Start();
                  }
              }
          }
          catch (Exception e)
          {
              Console.WriteLine("The file could not be read:");
              Console.WriteLine(e.Message);
              return false;
          }
          m_Logger.LogMessage("Completed parsing of InstrumentControlConfig");

          // Discovery runs in the background, and its progress reaches the client through
          // m_Callback, starting with START_UP.
          Task.Run(() => DiscoverAndStartInstrument(m_InstrumentControlConfig));

          return m_InstrumentControlConfig != null;
        }
        
        /// <summary>
        /// These overloads ignore their arguments and report success without parsing or starting
        /// anything. Only the parameterless Connect, also reached through ConnectDefault, performs
        /// the setup.
        /// </summary>
        public bool Connect(string comport)
        {
            return true;
        }

        public bool Connect(string comport, ushort portnum)
        {
            return true;
        }

        public bool Connect(string comport, ushort portnum, bool checkDataConnection)
        {
            return true;
        }
        
        public bool ConnectDefault()
        {
            return Connect();
        }
        
        public void DisposeInstrument()
        {
        }

        /// <summary>
        /// Only the messenger is released here. The flag makes later calls return at once, and the
        /// disposing argument is not consulted.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
            {
                return;
            }

            m_Messenger.Dispose();

            m_Disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void NewPlate()
        {
            // The availability answer is sent immediately, while the scan itself runs later on the
            // messenger thread.
            if (!ScanAndAllocateSlot())
            {
                m_Callback.NewPlateSlotAvailability(Instrument.SlotAvailability.NO_SLOT_AVAIL);
                return;
            }
            m_Callback.NewPlateSlotAvailability(Instrument.SlotAvailability.NEW_SLOT_ALLOC);
        }

        private bool ScanAndAllocateSlot()
        {
            Console.WriteLine("Got Start Scan");
            // With no free slot, no command is queued and the caller receives NO_SLOT_AVAIL.
            if (GetAvailablePlateSlots().Count() == 0)
            {
                return false;
            }

            _slotBeingAllocated = true;

            m_Messenger.SendMessage(new NewPlateCommand());

            return true;
        }

        public void CancelNewPlate(Instrument.Slots slot)
        {
            // Queued rather than handled here, so the cancel runs in order after earlier commands
            // on the messenger thread.
            var cancelMessage = new CancelPlateMessage(slot);

            m_Messenger.SendMessage(cancelMessage);
        }

        public void AddPlate(Instrument.PlateInfo plate)
        {
            m_Logger.LogMessage($"Got Add plate request for plate: {plate.SlotNum}");

            m_Messenger.SendMessage(new AddPlateMessage(plate));
        }

        public void SetPriority(Instrument.VectorInt priorityVector)
        {
            // The ints are turned back into slot enums by a deferred Cast. The same sequence is
            // enumerated once for the log and again when the command runs.
            var slots = priorityVector.ToList().Cast<Instrument.Slots>();

            m_Logger.LogMessage("Set priority message sent: " + string.Join(",", slots.ToArray()));

            m_Messenger.SendMessage(new SetPriorityMessage(slots));
        }


        public void AbortPlate(Instrument.Slots slot)
        {
            // Not in the initial release - might want to look at doing this in the next release
        }

        // This is our interface to complete simulator calls- safe to ignore if the simulator you are configuring does not support a related function
        public void SetCallBackStatus(Instrument.IStatusCallback cb)
        {
        }

        public void SetCallbackLog(Instrument.LogCallback cb)
        {
        }


        /// <summary>
        /// Inbox door requests go through the messenger and become QF events. The outbox door below
        /// is simulated directly instead.
        /// </summary>
        public void EntryDoorControl(Instrument.DoorControl state)
        {
            m_Messenger.SendMessage(new EntryDoorStateUpdateMessage(state));
        }

        /// <summary>
        /// As an async void method, it returns to the caller at the first await. The final OPEN or
        /// CLOSED status follows after twice InboxDoorOpenTime, so a configured 1500 gives a delay
        /// of 3000.
        /// </summary>
        public async void ExitDoorControl(Instrument.DoorControl state)
        {
            if (state == Instrument.DoorControl.OPEN)
            {
                m_Callback.DoorStatusUpdate(Instrument.DoorStatus.OUTBOX_OPENING);
                await Task.Delay(m_InstrumentControlConfig.InboxDoorOpenTime * 2);
                m_Callback.DoorStatusUpdate(Instrument.DoorStatus.OUTBOX_OPEN);
            }
            else
            {
                m_Callback.DoorStatusUpdate(Instrument.DoorStatus.OUTBOX_CLOSING);
                await Task.Delay(m_InstrumentControlConfig.InboxDoorOpenTime * 2);
                m_Callback.DoorStatusUpdate(Instrument.DoorStatus.OUTBOX_CLOSED);
            }
        }

        /// <summary>
        /// Priority passed when the updater proxy is started in InitializeHsm.
        /// </summary>
        private const int UpdaterPriority = 5;
        /// <summary>
        /// File name, inside the configuration folder, that GetCalInfo reads and SetCalInfo
        /// overwrites.
        /// </summary>
        private const string c_CalibrationInfoJsonFilename = "CalibrationInfo.json";
        /// <summary>
        /// Largest number of bytes GetCalInfo asks for in its single Read call.
        /// </summary>
        private const int c_DefaultCalInfoVectorSize = 8192;

        private const int BaseBlobHeaderLength = 3;
        private const int ChunkHeaderSize = 8;
        private const int ChunkSize = 4096;

        /// <summary>
        /// Reads up to 8192 bytes of the calibration file and reports them through CurrentCalInfo
        /// about a second later on a timer thread. A missing file is answered with an empty vector
        /// and a size of 0.
        /// </summary>
        public void GetCalInfo()
        {
            var calInfoFilePath = Path.Combine(SimConfigurationFolder.Of(m_SimConfig), c_CalibrationInfoJsonFilename);
            if (!File.Exists(calInfoFilePath))
            {
                m_Logger.LogMessage("GetCalInfo: File doesn't exist - " + calInfoFilePath);

                // Delay returning this to enforce the async nature of this type of operation.
                DelayAndSendResponse(() =>
                {
                    m_Callback.CurrentCalInfo(new Instrument.VectorByte(), (ushort)0);
                });
                return;
            }
                       
            var vecSize = c_DefaultCalInfoVectorSize;
            var buffer = new Instrument.VectorByte(vecSize);

            ushort retSize = 0;
            try
            {
                // Read the file into the return buffer
                byte[] rawBytes = new byte[vecSize];
                using (Stream source = new FileStream(calInfoFilePath, FileMode.Open, FileAccess.Read))
                using (BinaryReader br = new BinaryReader(source))
                {
                    // The count fits in a ushort because it can never exceed vecSize (8192). Read
                    // may return fewer bytes than the file holds, and only the bytes returned are
                    // copied.
                    retSize = (ushort)br.Read(rawBytes, 0, vecSize);
                }
                // Clear removes whatever the size constructor placed in the vector, so the buffer
                // ends up holding exactly the bytes that were read.
                buffer.Clear();
                if (retSize > 0)
                {
                    for (var i = 0; i < retSize; i++)
                    {
                        buffer.Add(rawBytes[i]);
                    }
                }
                m_Logger.LogMessage(string.Format("GetCalInfo: Loaded file {0}, returning {1} bytes", calInfoFilePath, retSize));
            }
            catch (Exception ex)
            {
                m_Logger.LogMessage("GetCalInfo: EXCEPTION - Unable to load file " + calInfoFilePath + "\n" + ex.ToString());
                // On an exception the size is reported as 0, and the buffer is sent in whatever
                // state it had reached.
                retSize = 0;
            }

            // Delay returning this to enforce the async nature of this type of operation.
            DelayAndSendResponse(() =>
            {
                m_Callback.CurrentCalInfo(buffer, retSize);
            });
        }

        /// <summary>
        /// Overwrites the calibration file with the given bytes, creating the configuration folder
        /// first if needed. A null vector returns silently, failures are only logged, and the
        /// client receives no reply either way.
        /// </summary>
        public void SetCalInfo(Instrument.VectorByte calinfo)
        {
            if (calinfo == null)
            {
                return;
            }

            string defaultPath = SimConfigurationFolder.Of(m_SimConfig);
            string calInfoFilePath = Path.Combine(defaultPath, c_CalibrationInfoJsonFilename);
            // The directory is created only when missing. If creation fails, the method returns
            // without attempting the write.
            if (!Directory.Exists(defaultPath))
            {
                try
                {
                    Directory.CreateDirectory(defaultPath);
                }
                catch (Exception ex)
                {
                    m_Logger.LogMessage("SetCalInfo: EXCEPTION - Unable to create directory " + defaultPath + "\n" + ex.ToString());
                    return;
                }
            }

            try
            {
                // save buffer into the file
                using (Stream destination = new FileStream(calInfoFilePath, FileMode.Create, FileAccess.Write))
                using (BinaryWriter bw = new BinaryWriter(destination))
                {
                    bw.Write(calinfo.ToArray());
                }
                m_Logger.LogMessage("SetCalInfo: Saved file " + calInfoFilePath);
            }
            catch (Exception ex)
            {
                m_Logger.LogMessage("SetCalInfo: EXCEPTION - Unable to save file " + calInfoFilePath + "\n" + ex.ToString());
            }
        }

        public void GoToStandby()
        {
            // I would be faster to skip this callstack and have the sim do the transtion directly, 
            // instead of getting a callback to instrument control that then calls the sim

            // Call was made to ask the sim to got to standby
        }

        /// <summary>
        /// Always answers with an empty slot status vector, one second later.
        /// </summary>
        public void GetSlotStatus()
        {
         
            DelayAndSendResponse(() =>
            {
                m_Callback.SlotStatusSummary(new Instrument.VectorSlotStatus());
            });
        }

        enum ReturnCodeForWellReading
        {
            Success = 0,
            ResetNetworkConnection = 1,
            DRModuleInErrorState = 2
        };

        /// <summary>
        /// Reserves volumes without passing the counts, then marks the group of each empty bottle
        /// as unavailable. The counts only decide whether AllReservedVolumesAvailable drops: an
        /// empty Probe1 with ProbesChips 0 leaves it true, while an empty Waste1 with any positive
        /// count makes it false.
        /// </summary>
        public void ReserveVolumes(int EGChips, int ProbesChips, int EGWells, int ProbeWells, Instrument.Slots slot)
        {
            _bottleReservationManager.ReserveVolumes();
            var emptyBottles = _bottleReservationManager.QueryEmptyBottles();
            Instrument.ConsumableStatus status = new Instrument.ConsumableStatus
            {
                DgEgAvailable = true,
                DgProbesAvailable = true,
                DrAvailable = true,
                WasteAvailable = true,
                AllReservedVolumesAvailable = true
            };

            // With no empty bottles, every flag stays true, and two empty bottles of the same
            // group simply set the same flag twice.
            foreach (var bottle in emptyBottles)
            {
                switch (bottle)
                {
                    case Bottle.DGEvaGreen1:
                    case Bottle.DGEvaGreen2:
                        status.DgEgAvailable = false;
                        if (EGChips > 0)
                        {
                            status.AllReservedVolumesAvailable = false;
                        }
                        break;
                    case Bottle.DGProbe1:
                    case Bottle.DGProbe2:
                        status.DgProbesAvailable = false;
                        if (ProbesChips > 0)
                        {
                            status.AllReservedVolumesAvailable = false;
                        }
                        break;
                    case Bottle.DROil1:
                    case Bottle.DROil2:
                        status.DrAvailable = false;
                        if (EGWells > 0 || ProbeWells > 0)
                        {
                            status.AllReservedVolumesAvailable = false;
                        }
                        break;
                    case Bottle.Waste1:
                    case Bottle.Waste2:
                        status.WasteAvailable = false;
                        if (EGChips > 0 || ProbesChips > 0 || EGWells > 0 || ProbeWells > 0)
                        {
                            status.AllReservedVolumesAvailable = false;
                        }
                        break;
                }
            }

            m_Callback.ReserveVolumesConsumableStatus(status);
        }

        public void UnreserveVolumes()
        {
            m_Logger.LogMessage("Removing bottle reservations");
            _bottleReservationManager.RemoveReservations();
        }

        private void LogErrorMessage(string error, string caption)
        {
            m_Logger.LogMessage(error);
            SimMessageBox.Display(error, caption);
        }

        /// <summary>
        /// When the code is in the configured table, its error type replaces the one passed in. An
        /// unknown code keeps the given type and publishes an InstrumentErrorEvent with null info,
        /// which the transport loop skips.
        /// </summary>
        public void TriggerInstrumentError(Instrument.InstrumentErrorType errorType, Instrument.InstrumentErrorCodes errorCode)
        {
            Dictionary<InstrumentErrorCodes, DNA2InstrumentErrorCodesInfo> allErrorCodes = _instrumentErrorHandler.AllErrorCodesInfo;
            DNA2InstrumentErrorCodesInfo errorInfo = null;
            if (allErrorCodes.Count > 0)
            {
                if (allErrorCodes.TryGetValue(errorCode, out errorInfo))
                {
                    errorType = (Instrument.InstrumentErrorType)errorInfo.ErrorType;
                }
            }
            else
            {
                // With an empty table, the message box appears only on the first trigger, but the
                // error is still reported to the client every time.
                if (!_noErrorCodesErrorFlagged)
                {
                    LogErrorMessage("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! There were no error codes defined in " + m_SimConfig.ErrorCodeConfig + ".  Please ensure you have this file in " + m_SimConfig.Path + " !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!", "Cannot inject errors into simulated modules");
                    _noErrorCodesErrorFlagged = true;
                }
            }

            // Unlike InstrumentHadError, this path sends no FAULT status to the client.
            m_Callback.InstrumentHadError(errorType, errorCode);
            QF.Instance.Publish(new InstrumentErrorEvent(errorInfo));
        }

        /// <summary>
        /// A code missing from the table is ignored: nothing is published and the client is not
        /// told.
        /// </summary>
        public void ClearInstrumentError(Instrument.InstrumentErrorCodes errorCode)
        {
            Dictionary<InstrumentErrorCodes, DNA2InstrumentErrorCodesInfo> allErrorCodes = _instrumentErrorHandler.AllErrorCodesInfo;
            DNA2InstrumentErrorCodesInfo errorInfo = null;
            if (allErrorCodes.TryGetValue(errorCode, out errorInfo))
            {
                QF.Instance.Publish(new InstrumentErrorClearedEvent(errorInfo));
                m_Callback.InstrumentClearedError(errorCode);
            }
        }

        public void TriggerWellReadError()
        {
            QF.Instance.Publish(new QEvent((int)QpSignals.DRIC_CLEAR_VIAL_ERR));
        }

        /// <summary>
        /// Runs responseAction once on a thread-pool timer after delayMs, which defaults to 1000.
        /// Exceptions are logged with the calling member's name, and the timer disposes of itself
        /// after firing.
        /// </summary>
        private void DelayAndSendResponse( Action responseAction, int delayMs=1000, [CallerMemberName]string callingMethod = null)
        {
            // Declared before assignment so the callback can refer to its own timer. The null
            // check covers a callback that fires before the assignment finishes, as can happen
            // when delayMs is 0.
            System.Threading.Timer verificationTimer = null;
            verificationTimer = new System.Threading.Timer((state) =>
            {
                try
                {
                    // This is about the goal of the method:
                    responseAction();
                }
                catch (Exception E)
                {
                    m_Logger.LogMessage($"Exception returning simulated FW response from '{callingMethod}': {E.Message}" + Environment.NewLine + E.StackTrace);
                }
                finally
                {
                    verificationTimer?.Dispose();
                }
            }, null, delayMs, Timeout.Infinite);
        }
    }
}
