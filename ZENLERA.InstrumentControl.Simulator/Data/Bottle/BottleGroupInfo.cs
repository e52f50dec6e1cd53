/*
 * Holds one bottle group's shared settings and its per-bottle details keyed by Bottle, all fixed
 * at construction and exposed read-only.
 */
using System.Collections.Generic;

namespace ZENLERA.InstrumentControl.Simulator.Data.Bottle
{
    public class BottleGroupInfo
    {
        /// <summary>
        /// The constructor stores the caller's dictionary reference as is.
        /// </summary>
        private readonly IDictionary<Bottle, BottleInfo> _bottles;

        public int DecreaseAmount { get; }
        public bool WaitForBothToEmpty { get; }
        public int WaitEmptyPeriod { get; }
        public int RemovedPeriod { get; }

        public BottleInfo this[Bottle t]
        {
            get
            {
                // Returns null rather than throwing when the bottle is not in this group, so
                // callers must check the result.
                return _bottles.ContainsKey(t) ? _bottles[t] : null;
            }
        }

        public BottleGroupInfo(int decreaseAmount, bool waitForBothToEmpty, int waitEmptyPeriod, int removedPeriod, IDictionary<Bottle, BottleInfo> bottles)
        {
            DecreaseAmount = decreaseAmount;
            WaitForBothToEmpty = waitForBothToEmpty;
            WaitEmptyPeriod = waitEmptyPeriod;
            RemovedPeriod = removedPeriod;
            _bottles = bottles;
        }
    }
}
