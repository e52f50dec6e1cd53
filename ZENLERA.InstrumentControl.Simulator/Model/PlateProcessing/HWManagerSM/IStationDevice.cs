/*
 * A station that takes and frees reservations, grants access to and admits slots, can be put in
 * error or have its reservations cleared, and reports its status and request list.
 */
using Instrument;
using System.Collections.Generic;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public interface IStationDevice
    {
        void ReserveStation(HardwareReservationEvent hEvent);
        void FreeStation(HardwareReservationEvent hEvent);
        void StationInError();
        void ClearReservations();
        bool GrantAccess(Slots slot);
        bool EnterStation(Slots slot);

        IStationStatus Status { get; }
        IEnumerable<Slots> RequestList { get; }

        void Accept(IStationAccessGrantingVisitor visitor);
    }

    /// <summary>
    /// Whether the station is in use, by which slot, and whether it currently accepts reservations.
    /// </summary>
    public interface IStationStatus
    {
        bool InUse { get; }

        Slots Slot { get; }

        bool AcceptingReservations { get; } 
    }
}
