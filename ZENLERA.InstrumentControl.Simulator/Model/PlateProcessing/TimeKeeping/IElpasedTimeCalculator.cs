/*
 * Computes a plate's total processing time from its run information, returned as
 * PlateProcessingTime.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Run;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.TimeKeeping
{
    public interface IElpasedTimeCalculator
    {
        PlateProcessingTime CalculateTotalPlateTime(PlateInfo plateRunInfo);
    }
}
