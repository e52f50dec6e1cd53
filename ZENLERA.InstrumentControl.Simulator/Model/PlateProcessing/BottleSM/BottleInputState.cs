/*
 * Tracks simulated bottle volumes while plates run and reports them to the client through the
 * bottle callbacks. DG and DR completion signals draw the configured amount from the oil bottles,
 * while adding and finishing plates keeps a set of plates in use. When the last plate finishes and
 * a bottle is empty, a removal timer is armed. Its firing removes the empty bottles and arms a
 * refill timer, whose firing puts them back. Each step that changes volumes builds a new
 * CurrentBottleVolumeVisitor snapshot and pushes it to the client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Instrument;
using NLog;
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public class BottleInputState : BaseState<IBottleStateParameters, IBottleStateTransitions>
    {
        /// <summary>
        /// Slots of plates currently in a run, kept free of duplicates by AddPlate. Empty bottles
        /// are only looked for when this list becomes empty again.
        /// </summary>
        private readonly List<Slots> _platesInUse = new List<Slots>();
        private readonly BottleManager _bottleManager;

        private readonly IQPTimer _emptyBottleRemovalTimer;
        private readonly IQPTimer _refillBottleTimer;
        
        public BottleInputState(IQF dispatcher, IStateMessageLogger logger, IBottleStateParameters stateParameters, IBottleStateTransitions stateTransitions, Func<IQPTimer> timerFactory)
            : base(stateParameters.TopState, dispatcher, logger, stateParameters, stateTransitions, timerFactory)
        {
            // Volumes live only in this manager, which is created once per state instance from the
            // group info.
            _bottleManager = new BottleManager(stateParameters.BottleGroupInfo);
            _emptyBottleRemovalTimer = timerFactory();
            _refillBottleTimer = timerFactory();
        }

        public override string Name => "BottleInputState";

        public override QState Enter(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Entering state....");
            var visitor = new CurrentBottleVolumeVisitor();
            _bottleManager.FillInVolumes(visitor);
            Logger.LogMessage("Sending initial bottle volumes to client...");
            // The same snapshot goes to both callbacks here. The removal handler sends only
            // BottleUpdate, and the DG/DR handlers send only BottleVolumes.
            Parameters.BottleCallbacks.BottleUpdate(visitor.Bottles);
            Parameters.BottleCallbacks.BottleVolumes(visitor.Bottles);
            return null;
        }

        public override QState Exit(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Exiting state....");
            return null;
        }

        public override void RegisterSignalHandlers()
        {
            RegisterSignalHandler(QpSignals.DG_INTERNAL_CHIP_SET_DONE_SIG, DgDone);
            RegisterSignalHandler(QpSignals.DRIC_PLATE_AQUIRED, DrDone);
            RegisterSignalHandler<PlateEvent>(QpSignals.PROC_ADD_PLATE, e => e as PlateEvent, AddPlate);
            RegisterSignalHandler<SlotEvent>(QpSignals.PROC_PLATE_DONE, e => e as SlotEvent, PlateDone);
            RegisterSignalHandler(QpSignals.BOTTLES_REMOVAL_TIMER, RemoveEmptyBottles);
            RegisterSignalHandler(QpSignals.BOTTLES_REFILL_TIMER, RefillEmptyBottles);
            RegisterSignalHandler(QpSignals.INSTRUMENT_STATUS_REQ, BottleStatusRequest);
        }

        /// <summary>
        /// Answers an instrument status request with the same full snapshot sent on Enter, without
        /// changing any volumes.
        /// </summary>
        private QState BottleStatusRequest(IQEvent arg)
        {
            var visitor = new CurrentBottleVolumeVisitor();
            _bottleManager.FillInVolumes(visitor);
            Logger.LogMessage("Sending initial bottle volumes to client...");
            Parameters.BottleCallbacks.BottleUpdate(visitor.Bottles);
            Parameters.BottleCallbacks.BottleVolumes(visitor.Bottles);
            return null;
        }

        private QState RefillEmptyBottles(IQEvent arg)
        {
            Logger.LogMessage(arg, "Timer fired for readding empty bottles....");
            var bottlesToRemove = new BottleVolumesAddVisitor();
            // The visitor puts back the bottles taken out by RemoveEmptyBottles. The snapshot is
            // read only after that, so the client sees them returned.
            _bottleManager.AddRemovedBottles(bottlesToRemove);
            var visitor = new CurrentBottleVolumeVisitor();
            _bottleManager.FillInVolumes(visitor);
            Parameters.BottleCallbacks.BottleUpdate(visitor.Bottles);
            Parameters.BottleCallbacks.BottleVolumes(visitor.Bottles);

            return null;
        }

        private QState RemoveEmptyBottles(IQEvent arg)
        {
            Logger.LogMessage(arg, "Timer fired for removing bottles....");
            // The query is repeated here instead of relying on the check made when the timer was
            // armed, because DG or DR signals may have changed volumes in between.
            var visitor = new BottleVolumesMaxedVisitor(Parameters.BottleGroupInfo.WaitForBothToEmpty);
            // If nothing is empty any more, no refill timer is armed and the cycle ends here.
            if (_bottleManager.QueryEmptyBottles(visitor))
            {
                Logger.LogMessage(arg, "Found empty bottles... will refill them: " + string.Join(",", visitor.EmptyBottles.Select(b => b.ToString())));

                _bottleManager.RemoveEmptyBottles(new BottleVolumesRemoveVisitor(visitor.EmptyBottles));
                var currentVolumes = new CurrentBottleVolumeVisitor();
                _bottleManager.FillInVolumes(currentVolumes);
                Parameters.BottleCallbacks.BottleUpdate(currentVolumes.Bottles);
                // RemovedPeriod is in milliseconds, so 5000 brings the bottles back five seconds
                // later through RefillEmptyBottles.
                _refillBottleTimer.Arm(TimeSpan.FromMilliseconds(Parameters.BottleGroupInfo.RemovedPeriod), new QEvent(QpSignals.BOTTLES_REFILL_TIMER));
            }
            return null;
        }

        private QState PlateDone(SlotEvent arg)
        {
            // A slot that was never added, or that is already done, is ignored, so a repeated
            // PROC_PLATE_DONE cannot start a second empty-bottle check.
            if (_platesInUse.Contains(arg.Slot))
            {
                _platesInUse.Remove(arg.Slot);
                // The check runs only once no plate is in a run. For example, with two slots
                // added, finishing the first does nothing and finishing the second starts the
                // check.
                if (!_platesInUse.Any())
                {
                    Logger.LogMessage(arg, "Removed all plates from run... will check for empty bottles and change them out");
                    var visitor = new BottleVolumesMaxedVisitor(Parameters.BottleGroupInfo.WaitForBothToEmpty);
                    if (_bottleManager.QueryEmptyBottles(visitor))
                    {
                        Logger.LogMessage(arg, "Found empty bottles...");
                        // Removal is deferred by WaitEmptyPeriod milliseconds rather than done at
                        // once, and RemoveEmptyBottles runs when the timer fires.
                        _emptyBottleRemovalTimer.Arm(TimeSpan.FromMilliseconds(Parameters.BottleGroupInfo.WaitEmptyPeriod), new QEvent(QpSignals.BOTTLES_REMOVAL_TIMER));
                    }
                }
            }
            return null;
        }

        private QState AddPlate(PlateEvent arg)
        {
            if (!_platesInUse.Contains(arg.Slot))
            {
                Logger.LogMessage(arg, "Added plate for run.... " + arg.Slot);
                _platesInUse.Add(arg.Slot);
            }
            return null;
        }

        private QState DrDone(IQEvent arg)
        {
            Logger.LogMessage(arg, "DR module is completed... updating volumes to remove " + Parameters.BottleGroupInfo.DecreaseAmount+ " from DR bottle");
            // The manager moves the same amount into the waste bottles, so DR usage also raises
            // the waste volume.
            _bottleManager.RemoveDrOil(Parameters.BottleGroupInfo.DecreaseAmount);
            var visitor = new CurrentBottleVolumeVisitor();
            _bottleManager.FillInVolumes(visitor);
            Parameters.BottleCallbacks.BottleVolumes(visitor.Bottles);

            return null;
        }

        private QState DgDone(IQEvent arg)
        {
            Logger.LogMessage(arg, "DG module is completed... updating volumes to remove " + Parameters.BottleGroupInfo.DecreaseAmount + " from DG bottles");
            // One DG completion draws DecreaseAmount from both the EvaGreen and the probe oil
            // groups, so waste rises by twice that amount: 10 gives 20.
            _bottleManager.RemoveDgEvaGreenOil(Parameters.BottleGroupInfo.DecreaseAmount);
            _bottleManager.RemoveDgProbeOil(Parameters.BottleGroupInfo.DecreaseAmount);
            var visitor = new CurrentBottleVolumeVisitor();
            _bottleManager.FillInVolumes(visitor);
            Parameters.BottleCallbacks.BottleVolumes(visitor.Bottles);
            return null;
        }
    }
}
