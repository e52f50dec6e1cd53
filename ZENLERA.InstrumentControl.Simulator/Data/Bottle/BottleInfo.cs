/*
 * Describes one bottle: its type, maximum volume and refill amounts, set once in the constructor
 * through get-only properties.
 */
using System.Collections.Generic;

namespace ZENLERA.InstrumentControl.Simulator.Data.Bottle
{
    public class BottleInfo
    {
        public Bottle Type { get; }
        public int MaxVolume { get; }
        public IEnumerable<double> RefillAmounts { get; }

        public BottleInfo(Bottle type, int maxVolume, IEnumerable<double> refillAmounts)
        {
            Type = type;
            MaxVolume = maxVolume;
            RefillAmounts = refillAmounts;
        }
    }
}
