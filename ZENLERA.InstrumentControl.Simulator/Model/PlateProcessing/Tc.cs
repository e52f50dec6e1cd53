/*
 * Thermal cycler state machine built on HsmBase, whose states are objects made by an injected
 * factory rather than methods. The factory receives this instance as the parameters, the message
 * logger and the transition sink. It also receives the dispatcher and a function that makes a new
 * timer bound to this object. The states call back into the five transition methods here, and read
 * the configuration and update callbacks exposed as properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotNet.Utils;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using qf4net;

#pragma warning disable SC0

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public class Tc : HsmBase, IThermalCyclerStateParameters, IThermalCyclerStateTransitions
    {
        private static TransitionChain _initialToIdleState;
        private static TransitionChain _idlestateToProcessingState;
        private static TransitionChain _idleStateToHaltingState;
        private static TransitionChain _processingstateToIdleState;
        private static TransitionChain _processingStateToHaltingState;

        private readonly Func<IThermalCyclerStateParameters, IStateMessageLogger, IQF, IThermalCyclerStateTransitions, Func<IQPTimer>, IQPState> _initialStateFactory;
        private readonly Func<IQActive, IQPTimer> _timerFactory;
        private readonly ILogger _logger;

        public IThermalCyclerUpdateCallbacks ThermalCyclerUpdateCallbacks { get; private set; }

        public InstrumentControlConfig Config { get; private set; }

        /// <summary>
        /// Subscribes to every QpSignals value except MaxSignal.
        /// </summary>
        protected override IEnumerable<QpSignals> Signals => DotNet.Utils.Conversion.GetValues<QpSignals>().Except(new[] { QpSignals.MaxSignal });

        /// <summary>
        /// Reports the controller slot for this machine.
        /// </summary>
        public override Slots Slot => Slots.CONTROLLER;

        /// <summary>
        /// This property is expression-bodied, so each read calls the factory again and builds a
        /// fresh initial state.
        /// </summary>
        protected override IQPState InitialState => _initialStateFactory(this, this, this.Dispatcher, this, () => _timerFactory(this));

        /// <summary>
        /// The dispatcher function is invoked once here, and its result goes to the base class.
        /// </summary>
        public Tc(ILogger logger, InstrumentControlConfig config, IThermalCyclerUpdateCallbacks callbacks, Func<IQF> dispatcher, Func<IQActive, IQPTimer> timerFactory, Func<IThermalCyclerStateParameters, IStateMessageLogger, IQF, IThermalCyclerStateTransitions, Func<IQPTimer>, IQPState> initialStateFactory) : base(logger, dispatcher())
        {
            _logger = logger;

            _initialStateFactory = initialStateFactory;
            _timerFactory = timerFactory;

            Config = config;
            ThermalCyclerUpdateCallbacks = callbacks;
        }

        #region Elements

        /// <summary>
        /// Each transition method ignores the source state and moves to the target using its own
        /// static chain. The path is therefore recorded once and shared by all Tc instances.
        /// </summary>
        public void InitialToIdle(IQPState initialState, IQPState idleState)
        {
            Transition(idleState, ref Tc._initialToIdleState);
        }

        public void IdleToRunning(IQPState idleState, IQPState runningState)
        {
            Transition(runningState, ref Tc._idlestateToProcessingState);
        }

        public void RunningToIdle(IQPState runningState, IQPState idleState)
        {
            Transition(idleState, ref Tc._processingstateToIdleState);
        }

        public void IdleToHalting(IQPState idleState, IQPState haltingState)
        {
            Transition(haltingState, ref Tc._idleStateToHaltingState);
        }

        public void RunningToHalting(IQPState runningState, IQPState haltingState)
        {
            Transition(haltingState, ref Tc._processingStateToHaltingState);
        }

        #endregion

        #region Constructor

        protected override void InitializeHandlers()
        {
            #region Additions

            #endregion
        }

        #endregion
    }
}
