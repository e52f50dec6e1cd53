using System.Collections.Generic;
using System.Linq;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using HandlerCalibratedLocationIDs_e = ZENLERA.InstrumentControl.Simulator.Data.Run.HandlerCalibratedLocationIDs_e;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    /// <summary>
    ///  Base class to be implemented by a hwmgr state that knows plates are in a terminal state
    ///  There is two parameters that must be set   1) the priorityList   2) the currentPriorityList
    /// </summary>
    public abstract class PlatePriorityStateBase : IPlatePriorityState
    {
        //Concrete classes need to implement to either go toSpecialInitialized or back to the main Companion state
        protected abstract IPlatePriorityState NewPriorityItemsFound(List<Slots> newItems);
        //Concrete classes need to implement this to move to next state.
        public abstract IPlatePriorityState PlateMovedToThermalCyclerOrLater(Slots slot);

        //Keep around the priority list to re-evaluate at end of run... and to pass back to UI
        protected List<Slots> PriorityList { get; private set; }
        // Keep around a list of what the UI last requested as priorities
        protected List<Slots> CurrentPriorityList { get; private set; }
        //Keep reference to all of the stations... at the end of a run this is used to get what in use.
        protected IDictionary<HandlerCalibratedLocationIDs_e, IStationDevice> Stations { get; }
        protected IHWManagerStateParameters Parameters { get; }
        protected IStateMessageLogger Logger { get; }

        protected PlatePriorityStateBase(List<Slots> priorityList, List<Slots> currentPriorityList, IDictionary<HandlerCalibratedLocationIDs_e, IStationDevice> stationDevices, IHWManagerStateParameters parameters, IStateMessageLogger logger)
        {
            PriorityList = priorityList;
            CurrentPriorityList = currentPriorityList;
            Stations = stationDevices;
            Parameters = parameters;
            Logger = logger;
        }

        /// <summary>
        /// Called when a station has freed, override to clear all station requests when a new actual physical run starts
        /// </summary>
        /// <param name="hEvent"></param>
        /// <returns></returns>
        public virtual IPlatePriorityState FreeStation(HardwareReservationEvent hEvent)
        {
            // Events for devices not in the dictionary are ignored.
            if(Stations.ContainsKey(hEvent.Device))
                Stations[hEvent.Device].FreeStation(hEvent);
            return this;
        }

        /// <summary>
        /// Called from plates that are moving to dr since it is last plate at any point in state...removes from both lists
        /// </summary>
        /// <param name="slot"></param>
        /// <returns></returns>
        public virtual IPlatePriorityState PlateCompletedRun(Slots slot)
        {
            PriorityList.Remove(slot);
            // CurrentPriorityList may be null until the UI asks for an order, hence the null
            // check. PriorityList is assumed to be set.
            CurrentPriorityList?.Remove(slot);
            return this;
        }

        /// <summary>
        ///   The states themselves will handle processing further when a new set of priorities are provided, they return
        ///   the state they go to next
        /// </summary>
        /// <param name="newPriorityRequest"></param>
        /// <returns></returns>
        private IPlatePriorityState UpdatePriorities(List<Slots> newPriorityRequest)
        {
            // Found before PriorityList is overwritten below, because the finder compares the old
            // order against the new request.
            var highPriorityItems = HighPriorityPlateFinder.Find(PriorityList, newPriorityRequest);

            // Overwrites in place rather than replacing the list, so anything holding this list
            // reference sees the new order. Entries past the new count are removed, e.g. old 4 items
            // and new 3 drop the old fourth item.
            var i = 0;
            foreach (var item in newPriorityRequest)
            {
                if (i < PriorityList.Count)
                    PriorityList[i] = item;
                else
                    PriorityList.Add(item);
                ++i;
            }
            if (i < PriorityList.Count)
                PriorityList.RemoveRange(i, PriorityList.Count - i);
            // Reported after the overwrite so the callback sees the merged order, not the one
            // before the request.
            Parameters.Callback.PriorityUpdate(PriorityList);

            //Priority list MAY contain items not from current, don't already have reservations...
            //If we have any, we need to move to the state that will accept new stations
            if (highPriorityItems.Any())
            {
                //Add in order from high priority item to top of current priority list.
                // Current Priority List is priorities from the time it started
                // Current priorities is a window we may need something from not in the priority list.
                var i1 = CurrentPriorityList.FindIndex(item => item == highPriorityItems[0]);
                for (var j = 0; j < i1; ++j)
                   highPriorityItems.Add(CurrentPriorityList[j]);    //Add them to the special list
                return NewPriorityItemsFound(highPriorityItems);
            }
            return this;
        }

        /// <summary>
        ///   Called when there is new information about what priorities could be (new plates added, new plates approaching
        ///   thermalcycler, priority request from UI)
        /// </summary>
        protected IPlatePriorityState UpdatePriorityList()
        {
            // With no request from the UI there is nothing to reprioritize, so the state stays as
            // it is and no callback is sent.
            if (CurrentPriorityList != null)
            {
                //Get list of in use stations slots to see what we have..
                var plateInUse = Stations.Values.Where(s => s.Status.InUse).Select(s => s.Status.Slot).Distinct().ToList();
                Logger.LogMessage($"Current plate order: {string.Join(",", PriorityList)}");
                Logger.LogMessage($"Last requested plate order: {string.Join(",", CurrentPriorityList)}");
                Logger.LogMessage($"In use plates: {string.Join(",", plateInUse)}");
                var newPriorityList = Parameters.Prioritizer.PrioritizePlates(PriorityList, CurrentPriorityList, plateInUse).ToList();
                Logger.LogMessage($"New plate priority: {string.Join(",", newPriorityList)}");

                // A different count or any different position means the order changed. Only then
                // can new high priority plates force a state change.
                if (PriorityList.Count() != newPriorityList.Count())
                {
                    return UpdatePriorities(newPriorityList);
                }
                for (var i = 0; i < newPriorityList.Count(); ++i)
                {
                    if (PriorityList[i] != newPriorityList[i])
                    {
                        return UpdatePriorities(newPriorityList);
                    }
                }
                // Nothing changed, but the UI is still sent the current order.
                Parameters.Callback.PriorityUpdate(PriorityList);
            }
            return this;
        }
        /// <summary>
        /// Called when a plate has been loaded in the machine from the UI...
        /// </summary>
        /// <returns></returns>
        public IPlatePriorityState PlateMovedToInbox(Slots slot)
        {
            return UpdatePriorityList();
        }
        /// <summary>
        /// Called when user has requested a specific priority list...
        /// </summary>
        /// <returns></returns>
        public IPlatePriorityState PriorityUpdate(IEnumerable<Slots> newOrderRequest)
        {
            // Replaces the last requested order before recomputing, so the prioritizer works from
            // the newest UI request.
            CurrentPriorityList = newOrderRequest.ToList();
            return UpdatePriorityList();
        }
        /// <summary>
        /// Request to reserve the given station, subclasses may need to set custom behvaior
        /// </summary>
        /// <param name="hEvent"></param>
        public virtual void ReserveStation(HardwareReservationEvent hEvent)
        {
            if (Stations.ContainsKey(hEvent.Device))
                Stations[hEvent.Device].ReserveStation(hEvent);
        }
    }

}
