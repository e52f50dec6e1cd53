/*
 * Builds the run's DrInfo from an Instrument.DrInfo by converting its well vector with
 * CreateRunWells.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions
{
    public static class InstrumentDrInfoExtensions
    {
        public static DrInfo CreateRunDrInfo(
            this global::Instrument.DrInfo src)
        {
            return new DrInfo(
                src.Wells.CreateRunWells()
            );
        }
    }
}
