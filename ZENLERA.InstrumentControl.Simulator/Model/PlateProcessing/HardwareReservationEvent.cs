/*
 * Plate event that also names one handler location, Device, under a caller-chosen signal; Device
 * can be changed after construction.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public class HardwareReservationEvent : PlateEvent
    {
        public HardwareReservationEvent(PlateInfo plate, HandlerCalibratedLocationIDs_e device, QpSignals signal)
            : base(plate, signal)
        {
            Device = device;
        }
        
        public HandlerCalibratedLocationIDs_e Device { get; set; }
    }
}
