/*
 * Picks the first available slot in list order, or Slots.NONE when the list is empty.
 */
using System.Collections.Generic;
using System.Linq;
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateScanner
{
    public class LinearSlotChooser : IPlateSlotChooser
    {
        public Slots PickAvailableSlot(IList<Slots> availableSlots)
        {
            return availableSlots.Any() ? availableSlots[0] : Slots.NONE;
        }
    }
}
