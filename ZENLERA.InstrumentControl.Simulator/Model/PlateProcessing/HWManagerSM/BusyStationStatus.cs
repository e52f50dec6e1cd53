/*
 * Station status for occupancy by one slot: it refuses reservations, reports in use, and returns
 * the slot given to its constructor.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public class BusyStationStatus : IStationStatus
    {
        public bool AcceptingReservations => false;

        public bool InUse => true;

        public Slots Slot { get; }

        public BusyStationStatus(Slots slot)
        {
            Slot = slot;
        }
    }
}
