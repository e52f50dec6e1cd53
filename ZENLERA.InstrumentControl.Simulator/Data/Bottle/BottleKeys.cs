/*
 * String keys for a single bottle's settings; Type maps to "BottleType" rather than "Type", and
 * Keys lists all three.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Bottle
{
    public static class BottleKeys
    {
        public const string Type = "BottleType";
        public const string MaxVolume = "MaxVolume";
        public const string RefillAmounts = "RefillAmounts";

        public static readonly string[] Keys = new[]
        {
            Type,
            MaxVolume,
            RefillAmounts
        };
    }
}
