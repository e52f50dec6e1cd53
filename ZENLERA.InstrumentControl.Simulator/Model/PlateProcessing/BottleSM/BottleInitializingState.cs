/*
 * Waits in the initial bottle state until BOTTLES_READY arrives, then hands control to a fresh
 * BottleInputState built from the same dispatcher, logger, parameters, transitions and timer
 * factory. Entering and exiting only log.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using qf4net;
using System;
namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public class BottleInitializingState : BaseState<IBottleStateParameters, IBottleStateTransitions>
    {

        public BottleInitializingState(IQF dispatcher, IStateMessageLogger logger, IBottleStateParameters stateParameters, IBottleStateTransitions stateTransitions, Func<IQPTimer> timerFactory)
            : base(stateParameters.TopState, dispatcher, logger, stateParameters, stateTransitions, timerFactory)
        {
        }

        public override string Name => "BottleInitializingState";

        public override QState Enter(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Entering state...");
            return null;
        }

        public override QState Exit(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Exiting state...");
            return null;
        }
        /// <summary>
        /// Signal handlers in this states = BOTTLES_READY
        /// </summary>
        public override void RegisterSignalHandlers()
        {
            // BOTTLES_READY is the only signal registered here, and this state leaves only through
            // BottlesReady.
            RegisterSignalHandler(QpSignals.BOTTLES_READY, BottlesReady);
        }

        /// <summary>
        ///   Bottles are ready, move on to the input state
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private QState BottlesReady(IQEvent arg)
        {
            Logger.LogMessage(arg, "Bottles ready for input...");
            // A new input state is built on every such transition, so its plate list, bottle
            // manager and timers start fresh.
            Transitions.InititalToInputState(this, new BottleInputState(Dispatcher, Logger, Parameters, Transitions, TimerFactory));
            return null;
        }
    }
}
