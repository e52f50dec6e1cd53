/*
 * Terminal error state of the thermal cycler state machine. On entry it reports the error status
 * to the application and publishes TC_IN_ERROR for the slot it was created with. It registers no
 * signal handlers, not even the base error handler, so further events, injected errors included,
 * are not handled here.
 */
using PriviNor.ddPCR.Shared.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using System;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM
{
    public class ThermalCyclerHaltingState : ThermalCyclerBaseState
    {
        public override string Name => "ThermalCyclerHaltingState";
        /// <summary>
        /// Slot reported in TC_IN_ERROR; the idle state passes Slots_Invalid.
        /// </summary>
        readonly Instrument.Slots _currentSlot;

        public ThermalCyclerHaltingState(IThermalCyclerStateParameters parameters, IThermalCyclerStateTransitions transitions, IStateMessageLogger logger,
            qf4net.IQF dispatcher,
            Func<IQPTimer> timerFactory,
            Instrument.Slots currentSlot)
            : base(parameters.TopState, parameters, transitions, dispatcher, logger, timerFactory)
        {
            _currentSlot = currentSlot;
        }

        public override qf4net.QState Enter(qf4net.IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, $"Entering halting state for the thermal cycler state machine");
            Parameters.ThermalCyclerUpdateCallbacks.ThermalCyclerStatusUpdate(Instrument.TCStatus.TCStatus_Error);
            Dispatcher.Publish(new SlotEvent(_currentSlot, QpSignals.TC_IN_ERROR));
            return null; // no more transitions
        }

        public override qf4net.QState Exit(qf4net.IQEvent qEvent)
        {
            return null; // no more transitions
        }

        public override void RegisterSignalHandlers()
        {
        }
    }
}
