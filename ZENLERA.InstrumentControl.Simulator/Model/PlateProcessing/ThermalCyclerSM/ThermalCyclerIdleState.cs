/*
 * Idle state of the thermal cycler, where plates are registered by slot and runs are started.
 * PROC_ADD_PLATE stores a plate under its slot, replacing any earlier plate there. TC_START_RUN
 * moves to the running state only for a slot that has a plate; otherwise it logs and stays idle.
 * On entry it reports the ready status, and an injected error moves it to halting.
 */
using PriviNor.ddPCR.Shared.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using System.Collections.Generic;
using System;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using DotNet.Utils;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM
{
    public class ThermalCyclerIdleState : ThermalCyclerBaseState
    {

        /// <summary>
        /// Keyed by slot. The second constructor replaces this empty dictionary with the caller's
        /// own object, so changes are shared with anyone else holding it.
        /// </summary>
        IDictionary<Instrument.Slots, PlateInfo> _plates = new Dictionary<Instrument.Slots, PlateInfo>();
        public ThermalCyclerIdleState(IThermalCyclerStateParameters parameters, IThermalCyclerStateTransitions transitions, qf4net.IQF dispatcher, IStateMessageLogger logger, Func<IQPTimer> timerFactory)
            : base(parameters.TopState, parameters, transitions, dispatcher, logger, timerFactory)
        {
        }

        public ThermalCyclerIdleState(IDictionary<Instrument.Slots, PlateInfo> plates, IThermalCyclerStateParameters parameters, IThermalCyclerStateTransitions transitions, qf4net.IQF dispatcher, IStateMessageLogger logger, Func<IQPTimer> timerFactory)
            : this(parameters, transitions, dispatcher, logger, timerFactory)
        {
            _plates = plates;
        }

        public override string Name => "ThermalCyclerIdleState";

        public override qf4net.QState Enter(qf4net.IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, $"Entering state...");
            Parameters.ThermalCyclerUpdateCallbacks.ThermalCyclerStatusUpdate(Instrument.TCStatus.TCStatus_Ready);
            return null;
        }

        public override qf4net.QState Exit(qf4net.IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, $"Exiting state...");
            return null;
        }

        public override void RegisterSignalHandlers()
        {
            base.RegisterSignalHandlers();

            RegisterSignalHandler<SlotEvent>(QpSignals.TC_START_RUN, q => q as SlotEvent, StartRun);
            RegisterSignalHandler<PlateEvent>(QpSignals.PROC_ADD_PLATE, q => q as PlateEvent, AddPlate);
        }

        protected override void HandleTcError()
        {
            // Slots_Invalid is passed because no plate run is under way in this state.
            Transitions.IdleToHalting(this, new ThermalCyclerHaltingState(Parameters, Transitions, Logger, Dispatcher, TimerFactory, Instrument.Slots.Slots_Invalid));
        }

        private qf4net.QState AddPlate(PlateEvent arg)
        {
            _plates[arg.Slot] = arg.Plate;
            return null;
        }

        private qf4net.QState StartRun(SlotEvent arg)
        {
            if (!_plates.ContainsKey(arg.Slot))
            {
                Logger.LogMessage(arg, $"Cannot start run on provided plate: {arg.Slot}");
                return null;
            }
            // The running state receives a function that looks up the plate each time it is
            // called, rather than the plate itself, together with the whole dictionary.
            Transitions.IdleToRunning(this, new ThermalCyclerRunningState(() => _plates[arg.Slot], _plates, Parameters, Transitions, Dispatcher, Logger, TimerFactory));
            return null;
        }
    }
}
