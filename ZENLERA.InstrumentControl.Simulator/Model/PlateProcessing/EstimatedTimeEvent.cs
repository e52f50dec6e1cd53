/*
 * Plate event that also carries estimated TimeKeeping.PlateProcessingTime values; the caller
 * chooses the signal, and the times are read-only.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public class EstimatedTimeEvent : PlateEvent 
    {
        public EstimatedTimeEvent(PlateInfo plate, TimeKeeping.PlateProcessingTime estimatedTimes, QpSignals signal) 
            : base(plate, signal)
        {
            EstimatedTimes = estimatedTimes;
        }

        public TimeKeeping.PlateProcessingTime EstimatedTimes { get; }
    }
}
