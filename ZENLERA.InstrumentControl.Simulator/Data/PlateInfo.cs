/*
 * Holds an immutable plate description of version, slot, RFID record and maximum well count.
 * PlateInfoKeys names the key for each of the four fields and gathers them in Keys. The class is
 * separate from Data.Run.PlateInfo, which describes a plate within a run.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data
{
    public class PlateInfo
    {
        public int Version { get; }
        public Instrument.Slots SlotNumber { get; }
        public RFID RFID { get; }
        public int MaxWellCount { get; }

        public PlateInfo(int version, Instrument.Slots slotNumber, RFID rfid, int maxWellCount)
        {
            Version = version;
            SlotNumber = slotNumber;
            RFID = rfid;
            MaxWellCount = maxWellCount;
        }
    }

    public static class PlateInfoKeys
    {
        public const string Version = "Version";
        public const string SlotNumber = "SlotNumber";
        public const string RFID = "RFID";
        public const string MaxWellCount = "MaxWellCount";

        public static readonly string[] Keys =
        {
            Version, SlotNumber, RFID, MaxWellCount
        };
    }
}
