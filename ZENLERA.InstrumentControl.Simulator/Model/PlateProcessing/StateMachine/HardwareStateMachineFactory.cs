/*
 * Builds every hardware state machine of the simulator and starts each at its own priority. The
 * factory's constructor initializes the QF framework instance, so the factory must exist before
 * any machine is created. Each Create method then combines the shared config and logger with the
 * caller's callbacks. Most machines also get a factory that yields a new StateMessageDispatcher
 * per call and a factory that wraps a QTimer bound to the given object in a QPTimer, and some get
 * a factory for their initial state. The Start extension methods supply fixed priorities, offset
 * by slot for the per-slot plate and time-remaining machines.
 */
using qf4net;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Model.Messaging;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxDoorSM;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.TimeKeeping;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.StateMachine
{
    /// <summary>
    /// Contains the logic for instantiating all of the various state machines with all mocks
    /// </summary>
    public class HardwareStateMachineFactory
    {
        private readonly InstrumentControlConfig _instrumentConfig;
        private readonly ILogger _logger;

        public HardwareStateMachineFactory(InstrumentControlConfig instrumentConfig, ILogger logger)
        {
            // Runs in the constructor so the QF instance is initialized before any Create method
            // builds a machine.
            QF.Instance.Initialize(75);

            _instrumentConfig = instrumentConfig;
            _logger = logger;
        }

        /// <summary>
        /// All eight callback sets go straight through to HwManager, together with the bottle list
        /// from config, a new PlatePrioritizer and RealStationTimers.
        /// </summary>
        public HwManager CreateHardwareManagerStateMachine(IPlateUpdateCallbacks plateCallbacks,
            IDGStatusCallbacks dgCallbacks,
            IThermalCyclerUpdateCallbacks tcCallbacks,
            IDRStatusCallbacks drCallbacks,
            IDoorStatusUpdateCallbacks doorCallbacks,
            IInstrumentStatucCallbacks instrumentCallbacks,
            IHandlerStatusCallbacks handlerCallbacks,
            IInstrumentErrorCallbacks errorCallbacks)
        {
            // The door module counts as present when either inbox or outbox doors are available.
            // The DG, TC, DR and PH modules count as present only when their config value is
            // exactly 1, so any other value, such as 2, leaves them out. The last flag is always
            // true.
            return new HwManager(
                new HwModulesPresentConfiguration(
                    _instrumentConfig.InboxDoorsAvailable || _instrumentConfig.OutboxDoorsAvailable,
                    _instrumentConfig.DGPresent == 1,
                    _instrumentConfig.TCPresent == 1,
                    _instrumentConfig.DRPresent == 1,
                    _instrumentConfig.PHPresent == 1,
                    true),
                _instrumentConfig.Bottles,
                plateCallbacks,
                dgCallbacks,
                tcCallbacks,
                drCallbacks,
                doorCallbacks,
                instrumentCallbacks,
                handlerCallbacks,
                errorCallbacks,
                new PlatePrioritizer(),
                () =>
                {
                    // Returns a new dispatcher on every invocation rather than sharing one.
                    return new StateMessageDispatcher();
                },
                (q) =>
                {
                    // The QTimer is bound to whatever object the machine passes in as q, then
                    // wrapped in a QPTimer.
                    return new QPTimer(new QTimer(q));
                },
                new RealStationTimers(),
                (p, l, d, t, f) => { return new HwManagerWaitState(p, t, d, l, f); },
                _logger);
        }

        public BottleSM.BottleSM CreateBottleStateMachine(IBottleUpdateCallbacks bottleCallbacks)
        {
            // The initial-state lambdas reorder their five arguments. BottleInitializingState
            // takes them as d, l, p, t, f, while HwManagerWaitState and ThermalCyclerInitialState
            // take p, t, d, l, f. A changed state constructor therefore needs the matching lambda
            // changed too.
            return new BottleSM.BottleSM(_instrumentConfig.Bottles,
                bottleCallbacks,
                _logger,
                (q) =>
                {
                    return new QPTimer(new QTimer(q));
                },
                (p, l, d, t, f) => { return new BottleInitializingState(d, l, p, t, f); },
                () =>
                {
                    return new StateMessageDispatcher();
                });
        }

        public Dg CreateDgStateMachine(IDGStatusCallbacks dgCallbacks)
        {
            return new Dg(_logger,
                _instrumentConfig,
                dgCallbacks,
                () =>
                {
                    return new StateMessageDispatcher();
                },
                (q) =>
                {
                    return new QPTimer(new QTimer(q));
                });

        }

        public Tc CreateTcStateMachine(IThermalCyclerUpdateCallbacks tcCallbacks)
        {
            return new Tc(_logger,
                _instrumentConfig,
                tcCallbacks,
                () =>
                {
                    return new StateMessageDispatcher();
                },
                (q) =>
                {
                    return new QPTimer(new QTimer(q));
                },
                (p, l, d, t, f) => { return new ThermalCyclerInitialState(p, t, d, l, f); });
        }

        public Dr CreateDrStateMachine(IDRStatusCallbacks drCallbacks, IPlateRunner plateRunner)
        {
            return new Dr(_logger,
                _instrumentConfig,
                drCallbacks,
                plateRunner,
                () =>
                {
                    return new StateMessageDispatcher();
                },
                (q) =>
                {
                    return new QPTimer(new QTimer(q));
                });
        }

        public Robot CreateRobotStateMachine(IHandlerStatusCallbacks handlerCallbacks)
        {
            // The robot gets only the logger and callbacks, with no dispatcher, timer or config.
            return new Robot(_logger, handlerCallbacks);
        }

        public InboxDoorSM.InboxDoorSM CreateInboxDoorStateMachine(IDoorStatusUpdateCallbacks doorCallbacks)
        {
            return new InboxDoorSM.InboxDoorSM(_logger,
                _instrumentConfig,
                () =>
                {
                    return new StateMessageDispatcher();
                },
                (q) =>
                {
                    return new QPTimer(new QTimer(q));
                },
                doorCallbacks);
        }

        public PlateProcessor CreatePlateProcessorStateMachine(Instrument.Slots slot)
        {
            // A separate plate processor is built per slot, from the slot, five flags all passed
            // as true, and the logger.
            return new PlateProcessor(slot, true, true, true, true, true,  _logger);
        }

        public TimeElapsedHsm CreateTimeElapsedStateMachine(ITimeRemainingUpdateCallbacks timeCallbacks, Instrument.Slots slot)
        {
            // Like the plate processor, one time-elapsed machine is built per slot and started
            // with its slot offset.
            return new TimeElapsedHsm(_logger, slot,
                                      () => new StateMessageDispatcher(),
                                      (q) => new QPTimer(new QTimer(q)),
                                      timeCallbacks);
        }

    }

    /// <summary>
    /// These extensions methods provide an easy way to start a state machine in an active "mode"
    /// </summary>
    public static class HardwareStateMachineStarter
    {
        /// <summary>
        /// Each machine type has a fixed priority; the per-slot machines add the slot number to a
        /// base.
        /// </summary>
        private const int HwManagerPriorty = 100;
        private const int BottlePriority = 50;
        private const int TcPriority = 3;
        private const int DrPriority = 4;
        private const int DgPriority = 2;
        private const int RobotPriority = 1;
        private const int UpdaterPriority = 5;
        /// <summary>
        /// Plate processors take 10 + slot and time-elapsed machines take 30 + slot, so slot 2
        /// gives 12 and 32. Slots 0 to 19 keep the plate range of 10 to 29 clear of the
        /// time-elapsed range, which starts at 30.
        /// </summary>
        private const int PlateProcessorPriorityBase = 10;
        private const int TimeRemainingPriorityBase = 30;
        private const int InboxDoorPriority = 6;
        /// <summary>
        /// Call Start after the matching Create call; these overloads only choose the priority.
        /// </summary>
        public static void Start(this HwManager hwStateMachine)
        {
            hwStateMachine.Start(HwManagerPriorty);
        }

        public static void Start(this BottleSM.BottleSM bottleStateMachine)
        {
            bottleStateMachine.Start(BottlePriority);
        }

        public static void Start(this Dg dgStateMachine)
        {
            dgStateMachine.Start(DgPriority);
        }

        public static void Start(this Tc tcStateMachine)
        {
            tcStateMachine.Start(TcPriority);
        }

        public static void Start(this Dr drStateMachine)
        {
            drStateMachine.Start(DrPriority);
        }

        public static void Start(this Robot robotStateMachine)
        {
            robotStateMachine.Start(RobotPriority);
        }

        public static void Start(this InboxDoorSM.InboxDoorSM inboxDoorStateMachine)
        {
            inboxDoorStateMachine.Start(InboxDoorPriority);
        }

        /// <summary>
        /// slot is an int here while the Create methods take Instrument.Slots, so callers convert
        /// between the two.
        /// </summary>
        public static void Start(this PlateProcessor plateStateMachine, int slot)
        {
            plateStateMachine.Start(PlateProcessorPriorityBase+slot);
        }

        public static void Start(this TimeElapsedHsm timeElapsedStateMachine, int slot)
        {
            timeElapsedStateMachine.Start(TimeRemainingPriorityBase + slot);
        }
    }
}
