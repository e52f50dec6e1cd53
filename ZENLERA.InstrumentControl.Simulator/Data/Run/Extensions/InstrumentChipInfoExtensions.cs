/*
 * Converts Instrument chip info into the run's own ChipInfo, either one chip or a whole
 * VectorChipInfo.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions
{
    using System.Linq;

    public static class InstrumentChipInfoExtensions
    {
        public static ChipInfo CreateRunChipInfo(
            this global::Instrument.ChipInfo src)
        {
            return new ChipInfo(
                src.ChipIndex,
                src.DrivePressureMOffset,
                src.DrivePressureBOffset,
                src.OilType
            );
        }

        public static System.Collections.Generic.List<ChipInfo> CreateRunChipInfoList(
            this VectorChipInfo src)
        {
            // Keeps source order; an empty vector yields an empty list.
            return src.Select(c => c.CreateRunChipInfo()).ToList();
        }
    }
}
