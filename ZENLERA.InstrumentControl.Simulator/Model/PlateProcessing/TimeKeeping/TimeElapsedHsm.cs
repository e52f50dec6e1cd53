/*
 * Active object that follows the progress of one plate slot. Its guard handlers test whether an
 * incoming event is of the expected type and belongs to _plateSlot, so events for other plates
 * never match. One handler stores the PlateProcessingTime estimate carried by an
 * EstimatedTimeEvent. Another reports zero time remaining through the callbacks when the plate is
 * transported to the thermal cycler location. The logger, dispatcher, two timers and callbacks are
 * fixed at construction, and InitializeStateMachine subscribes to signals before setting Initial
 * as the starting state.
 */
using System;
using System.Linq;
using PriviNor.Shared;
using DotNet.Utils;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using qf4net;
using NLog;
using HandlerCalibratedLocationIDs_e = ZENLERA.InstrumentControl.Simulator.Data.Run.HandlerCalibratedLocationIDs_e;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.TimeKeeping
{
    #region

    #endregion

    public partial class TimeElapsedHsm : QActive
    {
        private readonly ZENLERA.InstrumentControl.Simulator.Data.Interfaces.ILogger _logger;

        private readonly IQF _dispatcher;
        private readonly IQPTimer _moduleTimer;
        private readonly IQPTimer _initializeTimer;

        private readonly Slots _plateSlot;

        private readonly ITimeRemainingUpdateCallbacks _callbacks;

        /// <summary>
        /// Filled by IdleHandleInitializeEstimatedTime from an EstimatedTimeEvent for this slot.
        /// </summary>
        private PlateProcessingTime _estimatedTimes;

        /// <summary>
        /// Static chains passed by ref so the framework records each transition path once. They are
        /// shared by all instances, whichever slot each one tracks.
        /// </summary>
        private static TransitionChain _initialToIdleState;
        private static TransitionChain _idleToTransitState;
        private static TransitionChain _transitToRfidState;
        private static TransitionChain _rfidToTransitState;
        private static TransitionChain _transitToDgState;
        private static TransitionChain _dgToTransitState;
        private static TransitionChain _transitToTcState;
        private static TransitionChain _tcToTransitState;
        private static TransitionChain _transitToDrState;
        private static TransitionChain _drToTransitState;
        private static TransitionChain _transitToIdleState;

        public TimeElapsedHsm(ZENLERA.InstrumentControl.Simulator.Data.Interfaces.ILogger logger, Slots plateSlot, Func<IQF> dispatcher,
            Func<IQActive, IQPTimer> timerFactory,
                 ITimeRemainingUpdateCallbacks callbacks)
        {
            _logger = logger;
            _plateSlot = plateSlot;
            // The dispatcher function is called once here, and its result is kept for the object's
            // lifetime.
            _dispatcher = dispatcher();
            // Two separate timers are made, each bound to this object, so they can run
            // independently.
            _moduleTimer = timerFactory(this);
            _initializeTimer = timerFactory(this);

            _callbacks = callbacks;
        }

        protected override void InitializeStateMachine()
        {
            // Subscribes through QF.Instance to every QpSignals value except MaxSignal, before
            // setting Initial as the starting state.
            DotNet.Utils.Conversion.GetValues<QpSignals>().Except(new[] { QpSignals.MaxSignal }).ForEach(sig => QF.Instance.Subscribe(this, (int)sig));

            InitalizeHandlers();

            InitializeState(new QState(Initial));
        }

        #region Event Handlers

        /// <summary>
        /// Guards like this one accept only a SlotEvent whose slot matches this machine's slot; any
        /// other event type or slot returns false.
        /// </summary>
        private bool InitialToTickEstimatedTimeHandler(IQEvent qEvent)
        {
            var slotEvent = qEvent as SlotEvent;
            if (slotEvent != null && slotEvent.Slot == _plateSlot)
            {
                return true;
            }

            return false;
        }

        private bool IdleToUnloadPlateHandler(IQEvent qEvent)
        {
            var transportEvent = qEvent as TransportEvent;

            // A TransportEvent is matched on the slot of the plate it carries rather than on a
            // Slot property.
            return transportEvent != null && transportEvent.Plate.Plate.SlotNum == _plateSlot;

        }

        private void IdleHandleInitializeEstimatedTime(IQEvent qEvent)
        {
            // Events of another type or for another slot leave the stored estimate unchanged.
            var evt = qEvent as EstimatedTimeEvent;
            if (evt != null && evt.Plate.SlotNum == _plateSlot)
            {
                _estimatedTimes = evt.EstimatedTimes;
            }
        }

        private bool TransitToRfidHandler(IQEvent qEvent)
        {
            var slotEvent = qEvent as SlotEvent;
            if (slotEvent != null && slotEvent.Slot == _plateSlot)
            {
                return true;
            }

            return false;
        }

        private bool TransitToDgHandler(IQEvent qEvent)
        {
            var slotEvent = qEvent as SlotEvent;
            if (slotEvent != null && slotEvent.Slot == _plateSlot)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Accepts a transport of this plate only toward the DG or TC location. A move to the TC
        /// location also reports zero time remaining for the slot, and any other destination
        /// returns false.
        /// </summary>
        private bool TransitionToIdleHandler(IQEvent qEvent)
        {
            var transportEvent = qEvent as TransportEvent;
            if (transportEvent != null && transportEvent.Plate.Plate.SlotNum == _plateSlot)
            {
                HandlerCalibratedLocationIDs_e e = transportEvent.To;
                switch (e)
                {
                    case HandlerCalibratedLocationIDs_e.HandlerLocationDG:
                        {
                            return true;
                        }
                    case HandlerCalibratedLocationIDs_e.HandlerLocationTC:
                        {
                            _callbacks.UpdateTimeRemaining(_plateSlot, 0);
                            return true;
                        }
                }
            }

            return false;
        }

        private bool TransitToTcHandler(IQEvent qEvent)
        {
            var slotEvent = qEvent as SlotEvent;
            if (slotEvent != null && slotEvent.Slot == _plateSlot)
            {
                return true;
            }

            return false;
        }

        private bool TransitToDrHandler(IQEvent qEvent)
        {
            // Unlike the other guards, this one matches a PlateEvent by its Slot.
            var plateEvent = qEvent as PlateEvent;
            if (plateEvent != null && plateEvent.Slot == _plateSlot)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same slot check as the transition guards, applied to SlotEvent only.
        /// </summary>
        private bool TickEstimatedTime(IQEvent qEvent)
        {

            var slotEvent = qEvent as SlotEvent;
            if (slotEvent != null && slotEvent.Slot == _plateSlot)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Elements

        #endregion

        #region Constructor

        private void InitalizeHandlers()
        {
            #region Additions

            #endregion
        }

    }
        #endregion

}
