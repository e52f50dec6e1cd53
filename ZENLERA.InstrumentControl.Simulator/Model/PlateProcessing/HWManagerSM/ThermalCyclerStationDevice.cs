/*
 * Thermal cycler station that also guards the droplet reader for plates that need it. Granting the
 * cycler to a DR plate reserves DR for that slot and starts a 24-second cycler timer. Further
 * cycler requests are ignored while that reservation holds a slot, until AccessGrantedToDR
 * releases it for the same slot.
 */
using System.Collections.Generic;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using PlateInfo = ZENLERA.InstrumentControl.Simulator.Data.Run.PlateInfo;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public class ThermalCyclerStationDevice : StationDevice, IDRAccessNotificationListener
    {
        /// <summary>
        /// Simulated cycler run in seconds, also compared with the DR timer's remaining time.
        /// </summary>
        private const int TcProcessingTimeSeconds = 24;

        private readonly IStationProcessingTimer _drTimer;
        private readonly IStationProcessingTimer _tcTimer;
        private readonly IDictionary<Slots, PlateInfo> _plates;

        private IStationStatus _reservedDrStatus = new FreeStationStatus();


        public IStationStatus ReservedDRStatus { get { return _reservedDrStatus; } }

        public ThermalCyclerStationDevice(IStationProcessingTimer drTimer, IStationProcessingTimer tcTimer, IStateMessageLogger logger, IDictionary<Slots, PlateInfo> plates)
            : base(logger)
        {
            _drTimer = drTimer;
            _tcTimer = tcTimer;
            _plates = plates;
        }

        protected override void AllowAccess(Slots slot)
        {
            Logger.LogMessage($"TC granted to Slot={slot}");
            if (_plates[slot].DoDr)
            {
                _reservedDrStatus = new ReservedStationStatus(slot);
                _tcTimer.Enable(TcProcessingTimeSeconds);
            }
        }

        public override void ReserveStation(HardwareReservationEvent hEvent)
        {
            // While a slot holds the DR reservation, every new request is dropped, not queued.
            if (_reservedDrStatus.Slot != Slots.NO_SLOT)
                return;

            var plate = hEvent.Plate;
            var slot = hEvent.Slot;

            // A DR plate is refused while the DR timer still runs longer than one cycler run. With
            // 30 s left against 24 it is refused; with 20 s left it is accepted.
            if (plate.DoDr && _drTimer.IsEnabled() && _drTimer.RemainingSeconds() > TcProcessingTimeSeconds)
                return;                                         //Ignore TC reservation request and make sure DR is granted first

            AddRequest(hEvent);
        }

        public void AccessGrantedToDR(Slots slot)
        {
            if (slot == _reservedDrStatus.Slot)
                _reservedDrStatus = new FreeStationStatus();
        }

        public override void Accept(IStationAccessGrantingVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

}
