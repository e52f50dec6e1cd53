/*
 * Picks a random entry from the available slots with one Random seeded from the current
 * millisecond, so the seed is one of 1000 values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateScanner
{
    public class RandomSlotChooser : IPlateSlotChooser
    {
        readonly Random m_Random = new Random(DateTime.Now.Millisecond);
        
        public Slots PickAvailableSlot(IList<Slots> availableSlots)
        {
            var chosenIndex = m_Random.Next(0, availableSlots.Count());
            return availableSlots[chosenIndex];
        }
    }
}
