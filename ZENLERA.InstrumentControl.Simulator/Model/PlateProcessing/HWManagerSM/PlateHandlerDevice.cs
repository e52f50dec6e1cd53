/*
 * Models the plate handler as a station device that grants one reservation at a time, announces
 * each grant by publishing HANDLER_RESERVED, and can be put into error status.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public class PlateHandlerDevice : StationDevice
    {
        private readonly IQF _dispatcher;

        public PlateHandlerDevice(IQF dispatcher, IStateMessageLogger logger)
            : base(logger)
        {
            _dispatcher = dispatcher;
        }

        public override void ReserveStation(HardwareReservationEvent hEvent)
        {
            // A request made while the handler is in use or not accepting reservations is dropped
            // with no reply and is not queued.
            if (!Status.InUse && Status.AcceptingReservations)
            {
                Status = new BusyStationStatus(hEvent.Slot);
                Logger.LogMessage(hEvent, $"Granting handler access to slot {hEvent.Slot}");
                var sEvent = new SlotEvent(hEvent.Plate.SlotNum, QpSignals.HANDLER_RESERVED);
                _dispatcher.Publish(sEvent);
            }
        }

        public override void StationInError()
        {
            // Replaces the status with an error status; ReserveStation grants only while the
            // status is accepting reservations and not in use.
            Status = new ErrorStationStatus();
        }


        /// <summary>
        /// Does nothing, so a visitor never grants handler access; the handler is reserved only
        /// through ReserveStation.
        /// </summary>
        public override void Accept(IStationAccessGrantingVisitor visitor)
        {
        }


    }
}
