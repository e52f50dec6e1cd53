/*
 * Event describing a plate move between two handler locations. The QpSignals overload converts the
 * signal to int and delegates to the int constructor. That constructor stores the plate processing
 * info and both locations, all settable afterwards.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public class TransportEvent : QEvent
    {
        public TransportEvent(PlateProcessingInfo plate, HandlerCalibratedLocationIDs_e from, HandlerCalibratedLocationIDs_e to, QpSignals signal) :
            this(plate, from, to, (int)signal)
        {
        }

        public TransportEvent(PlateProcessingInfo plate, HandlerCalibratedLocationIDs_e from, HandlerCalibratedLocationIDs_e to, int signal) : base(signal)
        {
            Plate = plate;
            From = from;
            To = to;
        }

        public HandlerCalibratedLocationIDs_e From { get; set; }

        public HandlerCalibratedLocationIDs_e To { get; set; }

        public PlateProcessingInfo Plate { get; set; }
    }
}
