/*
 * Hosts the hardware manager state machine. It stores the module configuration, bottle info,
 * station timers, plate prioritizer and the status and error callbacks. As
 * IHWManagerStateParameters, it hands these to its states. The initial state is built by an
 * injected factory that receives this object as parameters, message logger and transition target,
 * plus the dispatcher and a timer maker. States call the IHWManagerStateTransitions methods to
 * move from waiting for stations to managing or to error. Those methods run the base Transition
 * with chains held on this instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using qf4net;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using DotNet.Utils;
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public class HwManager : HsmBase, IHWManagerStateParameters, IHWManagerStateTransitions
    {
        private readonly HwModulesPresentConfiguration _presentModules;
        private readonly BottleGroupInfo _bottles;
        private readonly IStationTimers _stationTimers;
        private readonly IPlateUpdateCallbacks _callback;
        private readonly IDGStatusCallbacks _dgCallbacks;
        private readonly IThermalCyclerUpdateCallbacks _tcCallbacks;
        private readonly IDRStatusCallbacks _drCallbacks;
        private readonly IDoorStatusUpdateCallbacks _doorCallbacks;
        private readonly IInstrumentStatucCallbacks _instrumentCallbacks;
        private readonly IHandlerStatusCallbacks _handlerCallbacks;
        private readonly IInstrumentErrorCallbacks _errorCallbacks;
        private readonly IPlatePrioritizer _platePrioritizer;
        /// <summary>
        /// Builds the first state; its parameter types match, in order, the arguments passed in
        /// InitialState.
        /// </summary>
        private readonly Func<IHWManagerStateParameters, IStateMessageLogger, IQF, IHWManagerStateTransitions, Func<IQPTimer>, IQPState> _initialStateFactory;
        private readonly Func<IQActive, IQPTimer> _timerFactory;
        public const int TcProcessingTimeSeconds = 24;
        private readonly object _lock = new object();
        private readonly ILogger _logger;
        /// <summary>
        /// Per-instance chains, unlike Dg's static ones, each used by one transition method below.
        /// </summary>
        private QHsm.TransitionChain _WaitForSubModsStateToErrorState;
        private QHsm.TransitionChain _waitForSubModsStateToManaging;

        /// <summary>
        /// The dispatcher factory runs once here; its result goes to the base class, which exposes
        /// it as Dispatcher for InitialState.
        /// </summary>
        public HwManager(HwModulesPresentConfiguration presentConfiguration,
                         BottleGroupInfo bottles,
                         IPlateUpdateCallbacks statusCallback,
                         IDGStatusCallbacks dgCallback,
                         IThermalCyclerUpdateCallbacks tcCallbacks,
                         IDRStatusCallbacks drCallback,
                         IDoorStatusUpdateCallbacks doorCallbacks,
                         IInstrumentStatucCallbacks instrumentCallbacks,
                         IHandlerStatusCallbacks handlerCallbacks,
                         IInstrumentErrorCallbacks errorCallbacks,
                         IPlatePrioritizer platePrioritizer,
                         Func<IQF> dispatcher,
                         Func<IQActive, IQPTimer> timerFactory,
                         IStationTimers stationTimers,
                         Func<IHWManagerStateParameters, IStateMessageLogger, IQF, IHWManagerStateTransitions, Func<IQPTimer>, IQPState> initialStateFactory,
                         ILogger logger) : base(logger, dispatcher())
        {
            _presentModules = presentConfiguration;
            _bottles = bottles;
            _callback = statusCallback;
            _dgCallbacks = dgCallback;
            _tcCallbacks = tcCallbacks;
            _drCallbacks = drCallback;
            _doorCallbacks = doorCallbacks;
            _instrumentCallbacks = instrumentCallbacks;
            _handlerCallbacks = handlerCallbacks;
            _errorCallbacks = errorCallbacks;
            _platePrioritizer = platePrioritizer;
            _initialStateFactory = initialStateFactory;
            _timerFactory = timerFactory;
            _logger = logger;
            _stationTimers = stationTimers;
        }

        /// <summary>
        /// All QpSignals values except MaxSignal; LINQ Except also drops duplicates, so each signal
        /// appears once.
        /// </summary>
        protected override IEnumerable<QpSignals> Signals =>
                                DotNet.Utils.Conversion.GetValues<QpSignals>().Except(new[] { QpSignals.MaxSignal });

        /// <summary>
        /// Slots.None: the manager is not tied to one plate slot.
        /// </summary>
        public override Slots Slot { get { return Slots.None; } }

        protected override void InitializeHandlers()
        {

        }

        protected override IQPState InitialState
        {
            get
            {
                // Each read calls the factory and builds a new state object. The timer closure
                // calls _timerFactory(this) on every invocation, so each call gives a new timer
                // bound to this manager. This object serves as parameters, state message logger
                // and transition target at once.
                return _initialStateFactory(this, this, Dispatcher, this, () => _timerFactory(this));
            }
        }

        /// <summary>
        /// This and the following properties return the constructor's values unchanged, giving
        /// states access through IHWManagerStateParameters.
        /// </summary>
        public IPlateUpdateCallbacks Callback
        {
            get { return _callback; }
        }

        public IPlatePrioritizer Prioritizer
        {
            get { return _platePrioritizer; }
        }

        public IStationTimers StationTimers => _stationTimers;

        public HwModulesPresentConfiguration ModuleConfiguration
        {
            get { return _presentModules; }
        }

        public IThermalCyclerUpdateCallbacks TcCallbacks
        {
            get { return _tcCallbacks; }
        }

        public IDoorStatusUpdateCallbacks DoorCallbacks
        {
            get { return _doorCallbacks; }
        }

        public IInstrumentStatucCallbacks InstrumentCallbacks
        {
            get { return _instrumentCallbacks; }
        }

        public IHandlerStatusCallbacks HandlerCallbacks
        {
            get { return _handlerCallbacks; }
        }

        public IInstrumentErrorCallbacks ErrorCallbacks
        {
            get { return _errorCallbacks; }
        }

        public BottleGroupInfo Bottles
        {
            get { return _bottles; }
        }

        public IDGStatusCallbacks DgCallbacks
        {
            get { return _dgCallbacks; }
        }

        public IDRStatusCallbacks DrCallbacks
        {
            get { return _drCallbacks; }
        }

        /// <summary>
        /// Logs entry and exit only; every other signal goes to the top state through the default
        /// branch.
        /// </summary>
        private QState ErrorState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QpSignals.EntrySignal:
                    {
                        LogMessage("ErrorState Entry Triggered");
                        return null;
                    }
                case (int)QpSignals.ExitSignal:
                    {
                        LogMessage("ErrorState Exit Triggered");
                        return null;
                    }

                default:
                    {
                        LogDroppedState(qEvent);
                        return TopState;
                    }
            }
        }
        private void LogMessage(string message, bool isTrace = false)
        {
            // Messages carry the current thread's name as prefix.
            _logger.LogMessage(System.Threading.Thread.CurrentThread.Name + ": " + message);
        }
        private void LogDroppedState(IQEvent qEvent)
        {
            if (qEvent.QSignal < 4)
            {
                ((QSignals)qEvent.QSignal).ToString();
            }
            else
            {
                ((QpSignals)qEvent.QSignal).ToString();
            }
        }

        #region Interface reference methods

        /// <summary>
        /// Reports the instrument as A_IDLE before the transition to the given managing state is
        /// taken.
        /// </summary>
        public void WaitForStationsToManaging(IQPState waitingState, IQPState managingState)
        {
            _instrumentCallbacks.InstrumentStatusUpdate(InstrumentStatus.A_IDLE);
            Transition(managingState, ref _waitForSubModsStateToManaging);
        }

        /// <summary>
        /// Moves to the given error state without any status callback, unlike
        /// WaitForStationsToManaging.
        /// </summary>
        public void WaitForStationsToError(IQPState waitingState, IQPState errorState)
        {
            Transition(errorState, ref _WaitForSubModsStateToErrorState);
        }

        #endregion

    }
}
