/*
 * Models a station that one slot holds at a time. Status is either free or busy for one slot, and
 * reservations waiting behind it queue in arrival order. Releasing or timing out frees the station
 * and then grants it to the next queued slot. Reset drops the queue and frees the station without
 * granting it. Subclasses decide in ReserveStation whether to queue a request or grant it.
 */
using System.Collections.Generic;
using System.Linq;

using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public abstract class StationDevice
    {
        protected Queue<HardwareReservationEvent> Requests { get; } = new Queue<HardwareReservationEvent>();

        protected IStateMessageLogger Logger { get; }

        public IStationStatus Status { get; protected set; }

        protected StationDevice(IStateMessageLogger logger)
        {
            Logger = logger;
            // A new station starts free.
            Status = new FreeStationStatus();
        }

        public abstract void ReserveStation(HardwareReservationEvent hEvent);

        protected void AddRequest(HardwareReservationEvent dEvent)
        {
            Requests.Enqueue(dEvent);
        }

        protected virtual void AllowAccess(Slots slot)
        {
            Status = new BusyStationStatus(slot);
        }

        public void ReleaseStation()
        {
            ReleaseInternal();
            // Release comes before grant: an empty queue leaves the station free, otherwise it
            // goes straight to busy for the next slot.
            GrantAccessInternal();
        }

        public void TimeOutStation()
        {
            ReleaseInternal();
            GrantAccessInternal();
        }

        /// <summary>
        /// The queue is cleared before the release and no grant follows, so the station ends free.
        /// </summary>
        public void Reset()
        {
            Requests.Clear();
            ReleaseInternal();
        }

        private void ReleaseInternal()
        {
            Status = new FreeStationStatus();
        }

        private void GrantAccessInternal()
        {
            // This check keeps Dequeue off an empty queue, where it would throw.
            if (Requests.Any())
            {
                var dEvent = Requests.Dequeue();
                AllowAccess(dEvent.Slot);
            }
        }

        public bool WasRequestedBy(Slots slot)
        {
            // Only waiting requests count. The slot that currently holds the station was already
            // dequeued, so it returns false. Example: with queue A, B, A and slot A, the queue
            // becomes B and the call returns true.
            var wasRequested = Requests.Any(r => r.Slot == slot);
            if (wasRequested)
            {
                Logger.LogMessage($"Removing The Reservation request for Slot = {slot}");
                // A match removes only this slot's requests; other slots keep their place in the queue.
                var remaining = Requests.Where(r => r.Slot != slot).ToList();
                Requests.Clear();
                foreach (var request in remaining)
                {
                    Requests.Enqueue(request);
                }
            }

            return wasRequested;
        }

        public abstract void Accept(IStationAccessGrantingVisitor visitor);
    }
}
