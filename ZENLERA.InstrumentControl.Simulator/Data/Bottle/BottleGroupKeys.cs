/*
 * Defines the string keys for a bottle group's settings, one for each BottleGroupInfo property
 * plus one for the bottle list.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Bottle
{
    public static class BottleGroupKeys
    {
        public const string DecreaseAmount = "DecreaseAmount";
        public const string WaitForBothToEmpty = "WaitForBothToEmpty";
        public const string WaitEmptyPeriod = "WaitEmptyPeriod";
        public const string RemovedPeriod = "RemovedPeriod";
        public const string Bottles = "Bottles";

        /// <summary>
        /// Gathers all five keys in one array so they can be iterated together.
        /// </summary>
        public static readonly string[] Keys = new[]
        {
            DecreaseAmount,
            WaitForBothToEmpty,
            WaitEmptyPeriod,
            RemovedPeriod,
            Bottles
        };
    }
}
