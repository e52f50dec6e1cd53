/*
 * Lets only a chosen set of high-priority slots reserve stations, and returns to a
 * NormalPlatePrioirtyState once none of those slots is left. A slot leaves the set when it reaches
 * the thermal cycler or later, when its DR or TC station is freed, or when its run completes. Each
 * state change is a new state object returned to the caller, so the caller must keep the returned
 * value. The priority lists and station devices are passed through unchanged, so both states work
 * on the same instances.
 */
using System;
using PriviNor.ddPCR.Instrument.DNA2.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Linq;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using Slots = Instrument.Slots;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public class HighPlatePriorityState : PlatePriorityStateBase
    {
        /// <summary>
        /// Slots still being favoured; entries are removed as each plate progresses, and an empty
        /// list ends this state.
        /// </summary>
        private List<Slots> _highPriorityList;

        public HighPlatePriorityState(List<Slots> priorityList, List<Slots> currentPriorityList, List<Slots> highPriorityList, IDictionary<HandlerCalibratedLocationIDs_e, IStationDevice> stationDevices, IHWManagerStateParameters parameters, IStateMessageLogger logger) : base(priorityList, currentPriorityList, stationDevices, parameters, logger)
        {
            _highPriorityList = highPriorityList;
        }

        public override IPlatePriorityState PlateMovedToThermalCyclerOrLater(Slots slot)
        {
            // Removing a slot that is not in the list does nothing, so repeated or unrelated calls
            // are harmless.
            _highPriorityList.Remove(slot);
            if (!_highPriorityList.Any())
            {
                Logger.LogMessage("Last priority slot done... going back to normal algorithim " + slot);
                return new NormalPlatePrioirtyState(PriorityList, CurrentPriorityList, Stations, Parameters, Logger);
            }
            return this;
        }

        /// <summary>
        /// Reservation requests from slots outside the high-priority list are dropped without any
        /// reply, so other plates wait until this state ends.
        /// </summary>
        public override void ReserveStation(HardwareReservationEvent hEvent)
        {
            if (_highPriorityList.Contains(hEvent.Slot))
            {
                base.ReserveStation(hEvent);
            }
        }

        public override IPlatePriorityState FreeStation(HardwareReservationEvent hEvent)
        {
            base.FreeStation(hEvent);
            // Only freeing the droplet reader or thermal cycler counts as progress; freeing the
            // droplet generator keeps the slot in the list.
            if (hEvent.Device == HandlerCalibratedLocationIDs_e.HandlerLocationDR || hEvent.Device == HandlerCalibratedLocationIDs_e.HandlerLocationTC)
            {
                _highPriorityList.Remove(hEvent.Slot);
                if (!_highPriorityList.Any())
                {
                    Logger.LogMessage("Last priority slot done... going back to normal algorithim " + hEvent.Slot);
                    return new NormalPlatePrioirtyState(PriorityList, CurrentPriorityList, Stations, Parameters, Logger);
                }
            }
            return this;
        }
        public override IPlatePriorityState PlateCompletedRun(Slots slot)
        {
            // The next state is chosen here from the high-priority list, not from the base call.
            base.PlateCompletedRun(slot);
            _highPriorityList.Remove(slot);
            if (!_highPriorityList.Any())
            {
                return new NormalPlatePrioirtyState(PriorityList, CurrentPriorityList, Stations, Parameters, Logger);
            }
            return this;
        }

        protected override IPlatePriorityState NewPriorityItemsFound(List<Slots> newItems)
        {
            // The new items replace the current high-priority list rather than being added to it,
            // and the state stays high priority.
            _highPriorityList = newItems;
            return this;
        }
    }
}
