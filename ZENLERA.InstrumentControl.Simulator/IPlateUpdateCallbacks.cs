/*
 * Reports plate events per slot: new scans with their RFID tag, plate and slot status changes, and
 * new priority orders; it also supplies the available plate slots.
 */
using Instrument;
using System.Collections.Generic;

namespace ZENLERA.InstrumentControl.Simulator
{
    public interface IPlateUpdateCallbacks
    {
        void NewPlateScanned(BulkDataPlateRfidTag plateTag, Slots assingedSlot);
        void PlateStatusUpdate(Slots slotNum, PlateStatus state);
        void SlotStatusUpdate(Slots slotNum, SlotLifecycleStatus status);
        void PriorityUpdate(IEnumerable<Slots> newPriorityList);

        IEnumerable<Slots> GetAvailablePlateSlots();
    }
}
