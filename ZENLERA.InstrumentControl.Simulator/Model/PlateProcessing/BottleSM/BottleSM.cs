/*
 * Hosts the bottle-group state machine on HsmBase. It keeps the group info, the update callbacks
 * and two factories. When the base reads InitialState, this instance is handed to the
 * initial-state factory in three roles: as parameters, as message logger and as transitions. The
 * state also receives the dispatcher and a deferred timer maker. States later call back into
 * InititalToInputState to move to the input state.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using qf4net;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.StateMachine;
using System;
using System.Collections.Generic;
using System.Linq;
using DotNet.Utils;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public class BottleSM : HsmBase, IBottleStateParameters, IBottleStateTransitions
    {
        private TransitionChain _initialToInputState;
        private readonly BottleGroupInfo _bottleGroupInfo;
        private readonly IBottleUpdateCallbacks _callbacks;
        private readonly Func<IQActive, IQPTimer> _timerFactory;
        /// <summary>
        /// Builds the initial state from the parameters, logger, dispatcher, transitions and a
        /// parameterless timer maker.
        /// </summary>
        private readonly Func<IBottleStateParameters, IStateMessageLogger, IQF, IBottleStateTransitions, Func<IQPTimer>, IQPState> _initialStateFactory;

        /// <summary>
        /// The dispatcher factory is invoked once here, and its result goes to the base
        /// constructor.
        /// </summary>
        public BottleSM(BottleGroupInfo bottleGroupInfo, IBottleUpdateCallbacks callbacks, ILogger logger, Func<IQActive, IQPTimer> timerFactory, Func<IBottleStateParameters, IStateMessageLogger, IQF, IBottleStateTransitions, Func<IQPTimer>, IQPState> initialStateFactory, Func<IQF> dispatcher) : base(logger, dispatcher.Invoke())
        {
            _bottleGroupInfo = bottleGroupInfo;
            _callbacks = callbacks;
            _timerFactory = timerFactory;
            _initialStateFactory = initialStateFactory;
        }

        public BottleGroupInfo BottleGroupInfo
        {
            get
            {
                return _bottleGroupInfo;
            }
        }

        public override Instrument.Slots Slot
        {
            get
            {
                // The same fixed slot value is returned on every call for every instance.
                return (Instrument.Slots)255;
            }
        }

        protected override IQPState InitialState
        {
            get
            {
                // A new state is built each time this property is read. The lambda delays timer
                // creation until the state asks for a timer, and each call creates a new timer
                // bound to this state machine.
                return _initialStateFactory((IBottleStateParameters) this,(IStateMessageLogger) this, Dispatcher, (IBottleStateTransitions) this, () => _timerFactory((IQActive) this));
            }
        }

        protected override IEnumerable<QpSignals> Signals
        {
            get
            {
                // Subscribes to every QpSignals value except MaxSignal.
                return Conversion.GetValues<QpSignals>().Except<QpSignals>((IEnumerable<QpSignals>) new QpSignals[1]
                {
                    QpSignals.MaxSignal
                });
            }
        }

        public IBottleUpdateCallbacks BottleCallbacks
        {
            get
            {
                return _callbacks;
            }
        }

        public void InititalToInputState(IQPState initialState, IQPState inputState)
        {
            // The chain field is passed by ref so Transition can store it in this field and reuse
            // it on later calls.
            Transition(inputState, ref _initialToInputState);
        }

        /// <summary>
        /// This class registers no handlers of its own.
        /// </summary>
        protected override void InitializeHandlers()
        {
        }
    }
}
