/*
 * Holds an immutable Dr well description of name, index, chemistry type and status, built from
 * Instrument.Well by CreateRunWell.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Run
{
    using Instrument;

    public class Well
    {
        public string WellName { get; }
        public byte WellIndex { get; }
        public ChemistryType ChemistryType { get; }
        public DrWellStatus Status { get; }

        public Well(string wellName, byte wellIndex, ChemistryType chemistryType, DrWellStatus status)
        {
            WellName = wellName;
            WellIndex = wellIndex;
            ChemistryType = chemistryType;
            Status = status;
        }
    }
}
