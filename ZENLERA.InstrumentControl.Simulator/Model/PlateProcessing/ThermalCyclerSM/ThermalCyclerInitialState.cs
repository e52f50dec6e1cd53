/*
 * Starting state of the thermal cycler state machine, which waits for the thermal cycler to report
 * ready. It registers only TCIC_READY, without the base error handler. On that signal it logs and
 * moves to a new idle state with an empty plate dictionary.
 */
using PriviNor.ddPCR.Shared.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using System;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM
{
    public class ThermalCyclerInitialState : ThermalCyclerBaseState
    {
        public ThermalCyclerInitialState(IThermalCyclerStateParameters parameters, IThermalCyclerStateTransitions transitions, qf4net.IQF dispatcher, IStateMessageLogger logger, Func<IQPTimer> timerFactory)
            : base(parameters.TopState, parameters, transitions, dispatcher, logger, timerFactory)
        {
        }

        public override string Name => "ThermalCyclerInitialState";

        public override qf4net.QState Enter(qf4net.IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, $"Entering state...");
            return null;
        }

        public override qf4net.QState Exit(qf4net.IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, $"Exiting state...");
            return null;
        }

        public override void RegisterSignalHandlers()
        {
            RegisterSignalHandler(QpSignals.TCIC_READY, Ready);
        }

        /// <summary>
        /// Each ready signal builds a fresh idle state through the constructor that starts with no
        /// plates.
        /// </summary>
        private qf4net.QState Ready(qf4net.IQEvent arg)
        {
            Logger.LogMessage(arg, $"Thermal Cycler ready for plates...");
            Transitions.InitialToIdle(this, new ThermalCyclerIdleState(Parameters, Transitions, Dispatcher, Logger, TimerFactory));
            return null;
        }
    }
}
