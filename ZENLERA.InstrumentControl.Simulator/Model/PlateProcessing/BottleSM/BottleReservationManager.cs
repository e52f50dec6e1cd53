/*
 * Keeps its own BottleManager, separate from the input state's, to book the oil a run would use
 * and report which bottles that would empty. RemoveReservations resets it.
 */
using System.Collections.Generic;
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public class BottleReservationManager
    {
        private readonly BottleManager _bottleManager;
        private readonly BottleGroupInfo _groupInfo;

        public BottleReservationManager(BottleGroupInfo bottleGroupInfo)
        {
            _bottleManager = new BottleManager(bottleGroupInfo);
            _groupInfo = bottleGroupInfo;
        }

        public void ReserveVolumes()
        {
            // Takes DecreaseAmount from each of the three oil groups, so waste in this manager
            // rises by three times that amount.
            _bottleManager.RemoveDgEvaGreenOil(_groupInfo.DecreaseAmount);
            _bottleManager.RemoveDgProbeOil(_groupInfo.DecreaseAmount);
            _bottleManager.RemoveDrOil(_groupInfo.DecreaseAmount);
        }

        public IEnumerable<Bottle> QueryEmptyBottles()
        {
            var visitor = new BottleVolumesMaxedVisitor(true);
            _bottleManager.QueryEmptyBottles(visitor);
            return visitor.EmptyBottles;
        }

        public void RemoveReservations()
        {
            // Clears all bookings at once; there is no per-run undo.
            _bottleManager.ResetBottles();
        }
    }
}
