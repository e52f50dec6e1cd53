/*
 * Holds an immutable per-chip record of index, drive pressure M and B offsets and oil type, copied
 * field by field from Instrument.ChipInfo by CreateRunChipInfo.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Run
{
    using Instrument;

    public class ChipInfo
    {
        public byte ChipIndex { get; }
        public float DrivePressureMOffset { get; }
        public float DrivePressureBOffset { get; }
        public UserOilType_e OilType { get; }

        public ChipInfo(byte chipIndex, float drivePressureMOffset, float drivePressureBOffset, UserOilType_e oilType)
        {
            ChipIndex = chipIndex;
            DrivePressureMOffset = drivePressureMOffset;
            DrivePressureBOffset = drivePressureBOffset;
            OilType = oilType;
        }
    }
}
