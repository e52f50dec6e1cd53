/*
 * Picks one slot from the given list of available slots.
 */
namespace ZENLERA.InstrumentControl.Simulator.Model.PlateScanner
{
    using System.Collections.Generic;

    using Instrument;

    public interface IPlateSlotChooser
    {
        Slots PickAvailableSlot(IList<Slots> availableSlots);
    }
}
