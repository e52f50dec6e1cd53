/*
 * Brings up hardware modules one at a time at startup, then hands over to HwManagerManagingState.
 * The modules form a chain: doors, handler, then DG, TC and DR inside a single StationModules
 * object, then slots, bottles, RFID, then null. Discovering a present module reports its status
 * through the parameter callbacks and arms a 1-second HW_INITIALIZE_TIMER. When the timer fires,
 * that module is started by publishing its ready signal, the chain moves on, and discovery
 * continues. Absent modules are skipped, and once the chain runs out the state moves to a new
 * managing state.
 */
using System;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public class HwManagerWaitState : HWManagerBaseState
    {
        /// <summary>
        /// Position in the module chain; null once the chain is used up.
        /// </summary>
        private IHwModule _currentModule;
        /// <summary>
        /// One timer is shared by all modules, so only one module is waiting to start at any time.
        /// </summary>
        private readonly IQPTimer _initializeTimer;

        public HwManagerWaitState(IHWManagerStateParameters parameters, IHWManagerStateTransitions transitions, IQF dispatcher, IStateMessageLogger logger, Func<IQPTimer> timerFactory) : base(parameters, transitions, dispatcher, logger, timerFactory)
        {
            _currentModule = new DoorModule(this);
            _initializeTimer = timerFactory();
        }

        public override string Name => "HwManagerWaitState";

        /// <summary>
        /// Discover has side effects (status callbacks and arming the timer), so it is called once
        /// per module. The loop stops on the first present module and leaves _currentModule there;
        /// otherwise it walks to null and returns false. For example, with no doors and a handler:
        /// DoorModule.Discover is false and Next gives HandlerModule, whose Discover is true, so
        /// the result is true and the handler is current.
        /// </summary>
        private bool DiscoverNextModule()
        {
            var moduleFound = false;
            while (!moduleFound && _currentModule != null)
            {
                moduleFound = _currentModule.Discover();
                if (!moduleFound)
                {
                    _currentModule = _currentModule.Next();
                }
            }
            return moduleFound;
        }

        public override QState Enter(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Entering state....");

            if (!DiscoverNextModule())
            {
                // If nothing was discovered, the timer is still armed so that HwInitializeTimer
                // sees a null module and moves to the managing state.
                _initializeTimer.Arm(TimeSpan.FromSeconds(1), new QEvent((int)QpSignals.HW_INITIALIZE_TIMER));
            }
            return null;
        }

        public override QState Exit(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Leaving state....");
            return null;
        }

        public override void RegisterSignalHandlers()
        {
            RegisterSignalHandler(QpSignals.HW_INITIALIZE_TIMER, HwInitializeTimer);
        }

        private QState HwInitializeTimer(IQEvent arg)
        {
            if (_currentModule != null)
            {
                // Starts the module that an earlier discovery found. The chain then moves on
                // before discovery, so Discover is not run again on the module just started.
                _currentModule.Start();

                _currentModule = _currentModule.Next();

                if (!DiscoverNextModule())
                {
                    Logger.LogMessage(arg, "All modules ready!");
                    // The chain is used up after the last start, so the state moves to managing.
                    Transitions.WaitForStationsToManaging(this, new HwManagerManagingState(Parameters, Transitions, Dispatcher, Logger, TimerFactory));
                }
            }
            else
            {
                Logger.LogMessage(arg, "All modules ready!");
                Transitions.WaitForStationsToManaging(this, new HwManagerManagingState(Parameters, Transitions, Dispatcher, Logger, TimerFactory));
            }

            return null;
        }
        
        /// <summary>
        /// Carries which module is ready along with its ready signal.
        /// </summary>
        private class ModuleEvent : QEvent
        {
            public HwModule Module { get; }
            public ModuleEvent(HwModule module, QpSignals signal) : base((int) signal)
            {
                Module = module;
            }
        }

        interface IHwModule
        {
            bool Discover();
            void Start();
            IHwModule Next();
        }

        private abstract class BaseModule : IHwModule
        {
            /// <summary>
            /// Back-reference to the outer state for its logger, parameters, dispatcher and shared
            /// timer.
            /// </summary>
            protected readonly HwManagerWaitState _state;

            protected abstract HwModule Module { get; }

            protected abstract QpSignals Signal { get; }

            public abstract bool Discover();
            public abstract IHwModule Next();

            public BaseModule(HwManagerWaitState state)
            {
                _state = state;
            }

            /// <summary>
            /// Arms the shared timer; its tick runs HwInitializeTimer, which starts this module.
            /// </summary>
            protected void Initialize()
            {
                _state.Logger.LogMessage($"Initializing HW module {Module}...");
                _state._initializeTimer.Arm(TimeSpan.FromSeconds(1), new QEvent((int)QpSignals.HW_INITIALIZE_TIMER));
            }

            public void Start()
            {
                _state.Logger.LogMessage($"Starting HW module {Module}...");
                // Publishing the module's ready signal is all that starting a module involves
                // here.
                _state.Dispatcher.Publish(new ModuleEvent(Module, Signal));
            }
        }

        private class DoorModule : BaseModule
        {
            public DoorModule(HwManagerWaitState state) : base(state)
            {
            }

            public override bool Discover()
            {
                if (_state.Parameters.ModuleConfiguration.DoorsPresent)
                {
                    _state.Logger.LogMessage("Discovered door module...");
                    // A present door module is reported as DoorStatus.Somewhere, an absent one as
                    // NoDoor.
                    _state.Parameters.DoorCallbacks.DoorStatusUpdate(DoorStatus.Somewhere);
                    Initialize();
                    return true;
                }
                else
                {
                    _state.Logger.LogMessage("No door module discovered...");
                    _state.Parameters.DoorCallbacks.DoorStatusUpdate(DoorStatus.NoDoor);
                }
                return false;
            }

            public override IHwModule Next()
            {
                return new HandlerModule(_state);
            }

            protected override HwModule Module => HwModule.Doors;
            protected override QpSignals Signal => QpSignals.DOORS_INTERNAL_READY_SIG;
        }

        private class HandlerModule : BaseModule
        {
            public HandlerModule(HwManagerWaitState state) : base(state)
            {
            }

            protected override HwModule Module => HwModule.Handler;

            protected override QpSignals Signal => QpSignals.HANDLER_READY;

            public override bool Discover()
            {
                // The instrument is reported as Initializing each time handler discovery runs,
                // whether or not a handler is present.
                _state.Parameters.InstrumentCallbacks.InstrumentStatusUpdate(InstrumentStatus.Initializing);
                if (_state.Parameters.ModuleConfiguration.HandlerPresent)
                {
                    _state.Logger.LogMessage("Discovered handler module...");
                    _state.Parameters.HandlerCallbacks.HandlerStatusUpdate(HandlerStatus.Present);
                    Initialize();
                    return true;
                }
                else
                {
                    _state.Logger.LogMessage("No handler module discovered...");
                    _state.Parameters.HandlerCallbacks.HandlerStatusUpdate(HandlerStatus.NotPresent);
                }
                return false;
            }

            public override IHwModule Next()
            {
                return new StationModules(_state);
            }
        }

        private class StationModules : BaseModule
        {
            /// <summary>
            /// Steps through Dg, Tc and Dr by incrementing the enum value in Next.
            /// </summary>
            private HwModule _currentStation = HwModule.Dg;
            private static readonly QpSignals[] _moduleSignals =
            {
                QpSignals.DG_INTERNAL_READY_SIG,QpSignals.TCIC_READY,QpSignals.DRIC_READY
            };

            public StationModules(HwManagerWaitState state) : base(state)
            {
            }

            protected override HwModule Module => _currentStation;

            /// <summary>
            /// Index is the module's offset from Dg: Dg gives 0 (DG_INTERNAL_READY_SIG), Tc gives 1
            /// (TCIC_READY), Dr gives 2 (DRIC_READY). This and Next need Dg, Tc and Dr to be
            /// consecutive in HwModule.
            /// </summary>
            protected override QpSignals Signal => _moduleSignals[(int) Module - (int) HwModule.Dg];

            public override bool Discover()
            {
                var discovered = false;
                switch (_currentStation)
                {
                    case HwModule.Dg:
                        discovered = _state.Parameters.ModuleConfiguration.DgPresent;
                        if (discovered)
                        {
                            _state.Parameters.DgCallbacks.DGStatusUpdate(DGStatus.Somewhere);
                        }
                        else
                        {
                            _state.Parameters.DgCallbacks.DGStatusUpdate(DGStatus.NoDG);
                        }

                        break;
                    case HwModule.Tc:
                        discovered = _state.Parameters.ModuleConfiguration.TcPresent;
                        if (discovered)
                        {
                            _state.Parameters.TcCallbacks.ThermalCyclerStatusUpdate(TCStatus.Somewhere);
                        }
                        else
                        {
                            _state.Parameters.TcCallbacks.ThermalCyclerStatusUpdate(TCStatus.NoTC);
                        }

                        break;
                    case HwModule.Dr:
                        discovered = _state.Parameters.ModuleConfiguration.DrPresent;
                        if (discovered)
                        {
                            _state.Parameters.DrCallbacks.DRStatusCallbacks(DRStatus.Normally);
                        }
                        else
                        {
                            _state.Parameters.DrCallbacks.DRStatusCallbacks(DRStatus.NoDR);
                        }
                        break;
                }

                if (discovered)
                {
                    _state.Logger.LogMessage($"Discovered {_currentStation} module...");
                    Initialize();
                }
                return discovered;
            }

            /// <summary>
            /// The same object is changed and returned for Tc and Dr; only after Dr does the chain
            /// move to slots.
            /// </summary>
            public override IHwModule Next()
            {
                if (_currentStation == HwModule.Dr)
                {
                    return new SlotsModule(_state);
                }
                _currentStation++;
                return this;
            }
        }

        private class SlotsModule : BaseModule
        {
            public SlotsModule(HwManagerWaitState state) : base(state)
            {
            }

            protected override HwModule Module => HwModule.Slots;

            protected override QpSignals Signal => QpSignals.SLOTS_INTERNAL_READY_SIG;

            public override bool Discover()
            {
                // slots are always assumed to be present for this simulator
                Initialize();
                _state.Logger.LogMessage("Discovered slot modules...");
                return true;
            }

            public override IHwModule Next()
            {
                return new BottlesModule(_state);
            }
        }

        private class BottlesModule : BaseModule
        {
            public BottlesModule(HwManagerWaitState state) : base(state)
            {
            }

            protected override HwModule Module => HwModule.Bottles;

            protected override QpSignals Signal => QpSignals.BOTTLES_READY;

            public override bool Discover()
            {
                // Bottles are judged present by Parameters.Bottles being non-null, not by the
                // module configuration.
                if (_state.Parameters.Bottles != null)
                {
                    _state.Logger.LogMessage("Discovered bottle modules...");
                    Initialize();
                    return true;
                }
                return false;
            }

            public override IHwModule Next()
            {
                return new RFIDModule(_state);
            }
        }

        private class RFIDModule : BaseModule
        {
            public RFIDModule(HwManagerWaitState state) : base(state)
            {
            }

            protected override HwModule Module => HwModule.RFID;

            protected override QpSignals Signal => QpSignals.RFID_READY;

            public override bool Discover()
            {
                if (_state.Parameters.ModuleConfiguration.RFIDPresent)
                {
                    _state.Logger.LogMessage("Discovered RFID modules...");
                    Initialize();
                    return true;
                }
                return false;
            }

            public override IHwModule Next()
            {
                // RFID ends the chain; null makes DiscoverNextModule return false, which triggers
                // the move to the managing state.
                return null;
            }
        }

    }
}
