/*
 * Abstract base for events tied to one plate: stores the PlateInfo and converts the QpSignals
 * value to the integer signal QEvent takes.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public abstract class PlateEvent : QEvent
    {
        public PlateEvent(PlateInfo plate, QpSignals signal)
            : base((int)signal)
        {
            Plate = plate;
        }

        public PlateInfo Plate { get; }
    }
}
