/*
 * Reader station that screens each reservation against the TC timer, the listener's reserved DR
 * slot and its own status, queues only requests that pass, and drops the rest without notice. On
 * grant it logs, tells the listener, and then starts the DR timer for the plate's DR processing
 * seconds.
 */
using System.Collections.Generic;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using PlateInfo = ZENLERA.InstrumentControl.Simulator.Data.Run.PlateInfo;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public class DropletReaderStationDevice : StationDevice
    {
        /// <summary>
        /// Started in AllowAccess with the granted plate's DR processing seconds.
        /// </summary>
        private readonly IStationProcessingTimer _drTimer;
        private readonly IStationProcessingTimer _tcTimer;
        private readonly IDictionary<Slots, PlateInfo> _plates;
        private readonly IDRAccessNotificationListener _listener;

        public DropletReaderStationDevice(IStationProcessingTimer drTimer, IStationProcessingTimer tcTimer, IStateMessageLogger logger, IDRAccessNotificationListener listener, IDictionary<Slots, PlateInfo> plates)
                    : base(logger)
        {
            _drTimer = drTimer;
            _tcTimer = tcTimer;
            _plates = plates;
            _listener = listener;
        }

        public override void ReserveStation(HardwareReservationEvent hEvent)
        {
            var plate = hEvent.Plate;
            // Example: a DR time of 300 s with 200 s of TC time remaining drops the request; with
            // TC disabled this check is skipped.
            if (_tcTimer.IsEnabled() && plate.DrProcessingTimeSec() > _tcTimer.RemainingSeconds())
            {
                return; //FAIL, current plate cannot be done in time
            }
            var status = _listener.ReservedDRStatus;

            // With TC disabled, a DR slot already reserved (not NA) by a different slot blocks
            // this request; the same slot may request again.
            if (!_tcTimer.IsEnabled() && status.Slot != Slots.NA && status.Slot != hEvent.Slot)
            {
                return;
            }

            if (!Status.InUse)
            {
                AddRequest(hEvent);
            }
        }

        protected override void AllowAccess(Slots slot)
        {
            base.AllowAccess(slot);
            
            Logger.LogMessage($"DR granted to Slot={slot}");
            
            // The granted slot must already be a key of the plates dictionary, or the indexer
            // throws.
            var plate = _plates[slot];

            var remaining = _tcTimer.IsEnabled() ? _tcTimer.RemainingSeconds() : 0;
            Logger.LogMessage($"Slot={slot} PlateProcessing={plate.DrProcessingTimeSec()} TcRemaining={remaining}");

            _listener.AccessGrantedToDR(slot);

            int seconds = plate.DrProcessingTimeSec();
            _drTimer.Enable(seconds);
        }

        public override void Accept(IStationAccessGrantingVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
