/*
 * Shared constants, including the plate index range of 1 to 5 inclusive.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data
{
    public static class ConstValues
    {
        public const int DropletChunkSize = 4096;
        public const int MinPlateIndex = 1;
        public const int MaxPlateIndex = 5;
    }
}
