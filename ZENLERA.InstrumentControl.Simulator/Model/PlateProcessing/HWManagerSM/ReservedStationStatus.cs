/*
 * Station status for a slot that was granted access but is not inside yet.
 * StationDevice.EnterStation replaces it with BusyStationStatus for the same slot.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    /// <summary>
    /// When a station is reserved
    /// </summary>
    public class ReservedStationStatus : IStationStatus
    {
        public ReservedStationStatus(Slots slot)
        {
            Slot = slot;
        }

        public bool AcceptingReservations => false;

        public bool InUse => false;
        public Slots Slot { get; }
    }
}
