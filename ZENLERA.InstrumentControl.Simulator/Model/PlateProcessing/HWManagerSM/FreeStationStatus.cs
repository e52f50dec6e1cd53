/*
 * Idle station status: it accepts reservations, is not in use, and has slot NA.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public class FreeStationStatus : IStationStatus
    {
        public bool AcceptingReservations => true;

        public bool InUse => false;

        public Slots Slot => Slots.NA;
    }
}
