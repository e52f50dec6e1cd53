/*
 * Decides which requesting plate gets each visited station next by taking the first slot in the
 * priority list that the device has a request for. A successful grant publishes STATION_RESERVED
 * for that slot. The device-specific event is raised whenever the device held no slot. Every visit
 * then clears the device's remaining requests, so plates that were not chosen must request again.
 */
using System.Collections.Generic;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    /// <summary>
    ///   Visitor object to determine which request, by Plate, should get access to the device.
    /// </summary>
    public class StandardStationAccessGrantingVisitor : IStationAccessGrantingVisitor
    {
        /// <summary>
        /// The list is held by reference, so in-place changes its owner makes after construction
        /// affect later visits.
        /// </summary>
        private readonly List<Slots> _priorityList;
        private readonly IQF _dispatcher;

        public event EventHandler<IStationAccessGrantingVisitor, HwModuleAccessGrantedEventArgs> DropletGeneratorGrantedEvent;
        public event EventHandler<IStationAccessGrantingVisitor, HwModuleAccessGrantedEventArgs> ThermalCyclerGrantedEvent;
        public event EventHandler<IStationAccessGrantingVisitor, HwModuleAccessGrantedEventArgs> DropletReaderGrantedEvent;

        public StandardStationAccessGrantingVisitor(List<Slots> priorityList, IQF dispatcher)
        {
            _priorityList = priorityList;
            _dispatcher = dispatcher;
        }

        private bool GrantAccess(IStationDevice device)
        {
            // A device that already holds a slot is skipped, with no grant and no event.
            if (device.Status.Slot != Slots.NO_SLOT)
                return false;

            var slotToGrant = Slots.NO_SLOT;

            // Find the first plate that we are waiting for
            foreach (var item in _priorityList)
            {
                foreach (var s in device.RequestList)
                {
                    if (item != s) continue;
                    slotToGrant = s;
                    break;
                }

                if (slotToGrant != Slots.NO_SLOT)
                    break;
            }

            if (slotToGrant != Slots.NO_SLOT)
               if(device.GrantAccess(slotToGrant))
               {
                   var args = new SlotEvent(slotToGrant, QpSignals.STATION_RESERVED);
                   _dispatcher.Publish(args);
               }

            // True is returned whenever the device had no slot, whether or not a grant happened,
            // and callers raise their event with the device's current slot.
            return true;
        }

        public void Visit(DropletReaderStationDevice device)
        {
            if (GrantAccess(device))
                DropletReaderGrantedEvent?.Invoke(this, new HwModuleAccessGrantedEventArgs(HwModule.Dr, device.Status.Slot));
            device.ClearReservations();
        }

        public void Visit(ThermalCyclerStationDevice device)
        {
            if (GrantAccess(device))
                ThermalCyclerGrantedEvent?.Invoke(this,new HwModuleAccessGrantedEventArgs(HwModule.Tc, device.Status.Slot));
            device.ClearReservations();
        }

        public void Visit(DropletGeneratorStationDevice device)
        {
            if (GrantAccess(device))
                DropletGeneratorGrantedEvent?.Invoke(this, new HwModuleAccessGrantedEventArgs(HwModule.Dg, device.Status.Slot));
            device.ClearReservations();
        }
    }
}
