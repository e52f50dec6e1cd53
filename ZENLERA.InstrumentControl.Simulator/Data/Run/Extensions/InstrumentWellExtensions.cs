/*
 * Converts Instrument wells into the run's Well type, either one well or a whole VectorWell into a
 * new list in source order.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    public static class InstrumentWellExtensions
    {
        public static Well CreateRunWell(this global::Instrument.Well src)
        {
            return new Well(src.WellName, src.WellIndex, src.ChemistryType, src.Status);
        }

        public static List<Well> CreateRunWells(
            this VectorWell src)
        {
            return src.Select(o => o.CreateRunWell()).ToList();
        }
    }
}
