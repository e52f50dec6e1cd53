/*
 * Maps an Instrument.DgInfo field by field onto the run's DgInfo, converting the chip vector into
 * a new list via CreateRunChipInfoList.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions
{
    public static class InstrumentDgInfoExtensions
    {
        public static DgInfo CreateRunDgInfo(
            this global::Instrument.DgInfo src)
        {
            return new DgInfo(
                src.HeatStakeTemp,
                src.HeatStakeTime,
                src.RunTimeRequired,
                src.HeatStakePressure,
                src.DrivePressureM,
                src.DrivePressureB,
                src.Chips.CreateRunChipInfoList()
            );
        }
    }
}
