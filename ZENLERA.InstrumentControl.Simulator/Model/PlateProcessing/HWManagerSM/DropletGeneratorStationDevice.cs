/*
 * Droplet generator station: every reservation request goes straight to the base AddRequest with
 * no timing or slot checks, and access granting reaches it through the visitor.
 */
using PriviNor.ddPCR.Shared.Data;
using PriviNor.ddPCR.Shared.Model;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public class DropletGeneratorStationDevice : StationDevice
    {
        public DropletGeneratorStationDevice(IStateMessageLogger logger) : base(logger)
        {

        }

        public override void ReserveStation(HardwareReservationEvent hEvent)
        {
            AddRequest(hEvent);
        }

        public override void Accept(IStationAccessGrantingVisitor visitor)
        {
            // Passing this with its concrete static type selects the generator overload of Visit.
            visitor.Visit(this);
        }
    }
}
