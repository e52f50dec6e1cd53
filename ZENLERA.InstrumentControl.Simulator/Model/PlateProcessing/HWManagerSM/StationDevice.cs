using System.Collections.Generic;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public abstract class StationDevice : IStationDevice
    {
        private readonly List<Slots> _requests = new List<Slots>();
        protected IStateMessageLogger Logger { get; private set; }

        protected StationDevice(IStateMessageLogger logger)
        {
            Logger = logger;
            Status = new FreeStationStatus();
        }

        /// <summary>
        /// Notication received that station is free
        /// </summary>
        /// <param name="hEvent"></param>
        public virtual void FreeStation(HardwareReservationEvent hEvent)
        {
            Status  = new FreeStationStatus();
            Logger.LogMessage(hEvent, $"Handled Free Station for device {hEvent.Device} from slot {hEvent.Slot}");
        }
        /// <summary>
        /// Notification received that station is in error, will clear out internal stuff and put in "error" state
        /// </summary>
        public virtual void StationInError()
        {
            // A station with a plate inside is not moved to error.
            if (!Status.InUse)
            {
                Status = new ErrorStationStatus();
                ClearReservations();
                Logger.LogMessage("Putting station in error...");
            }
        }
        /// <summary>
        /// Called when station is reserved by a plate...puts on list
        /// </summary>
        /// <param name="hEvent"></param>
        protected void AddRequest(HardwareReservationEvent hEvent)
        {
            // The plate that already holds the station is not queued again, and duplicate requests
            // are ignored.
            if (Status.Slot == hEvent.Slot)
                return;

            if (!_requests.Contains(hEvent.Slot))
            {
                Logger.LogMessage(hEvent, $"Reserving device {hEvent.Device} from slot {hEvent.Slot}");
                _requests.Add(hEvent.Slot);
            }
        }

        /// <summary>
        /// Set a module to busy, used when plate is grant and can be locked in,  subclasses may override to set specific
        /// behavoir
        /// </summary>
        /// <param name="slot"></param>
        protected virtual void AllowAccess(Slots slot)
        {
        }
        /// <summary>
        /// Grants access if the device is currently requested by a tip/plate; the slot given removed from list
        /// </summary>
        /// <param name="slot"></param>
        /// <returns></returns>
        public virtual bool GrantAccess(Slots slot)
        {
            if (!_requests.Contains(slot))
                return false;

            // AllowAccess runs while the request is still listed and before Status changes, so
            // overrides see the old status.
            AllowAccess(slot);
            _requests.Remove(slot);
            Status = new ReservedStationStatus(slot);

            return true;
        }
        /// <summary>
        /// Called when the plate/tip occupies the station
        /// </summary>
        /// <param name="slot"></param>
        /// <returns></returns>
        public bool EnterStation(Slots slot)
        {
            // Only the slot that was granted may enter. Any other slot is refused and the status
            // is left unchanged.
            if (Status.Slot == slot)
            {
                Status = new BusyStationStatus(slot);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears out notifications that have NOT been granted...Used during TESTING to clear out module between tests.
        /// </summary>
        public void ClearReservations()
        {
            _requests.Clear();
        }

        public IStationStatus Status
        {
            get; protected set;
        }

        public IEnumerable<Slots> RequestList
        {
            get { return _requests; }
        }

        /// <summary>
        /// Request to reserve the given device
        /// </summary>
        /// <param name="hEvent"></param>
        public abstract void ReserveStation(HardwareReservationEvent hEvent);
        public abstract void Accept(IStationAccessGrantingVisitor visitor);
    }

}
