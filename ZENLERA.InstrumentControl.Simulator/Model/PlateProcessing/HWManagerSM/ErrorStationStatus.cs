/*
 * Status after an error: it refuses reservations, is not in use, and has slot NA.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public class ErrorStationStatus : IStationStatus
    {
        public bool AcceptingReservations => false;

        public bool InUse => false;

        public Slots Slot => Slots.NA;
    }
}
