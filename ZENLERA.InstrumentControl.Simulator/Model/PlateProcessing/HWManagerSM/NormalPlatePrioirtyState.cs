/*
 * Default priority behaviour: the base class handles stations. Progress to the thermal cycler is
 * ignored, and any new priority items the base class finds switch to a HighPlatePriorityState
 * holding them.
 */
using System.Linq;
using PriviNor.Shared;
using PriviNor.ddPCR.Instrument.DNA2.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using Slots = Instrument.Slots;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public class NormalPlatePrioirtyState : PlatePriorityStateBase
    {
        /// <summary>
        /// Passes null for the current priority list.
        /// </summary>
        public NormalPlatePrioirtyState(List<Slots> priorityList, IDictionary<HandlerCalibratedLocationIDs_e, IStationDevice> stationDevices, IHWManagerStateParameters parameters, IStateMessageLogger logger) : base(priorityList, null, stationDevices, parameters, logger)
        {
        }

        public NormalPlatePrioirtyState(List<Slots> priorityList, List<Slots> currentPriorityList, IDictionary<HandlerCalibratedLocationIDs_e, IStationDevice> stationDevices, IHWManagerStateParameters parameters, IStateMessageLogger logger) : base(priorityList, currentPriorityList, stationDevices, parameters, logger)
        {
        }

        /// <summary>
        /// There is no high-priority list to shrink here, so the state stays normal.
        /// </summary>
        public override IPlatePriorityState PlateMovedToThermalCyclerOrLater(Slots slot)
        {
            return this;
        }

        protected override IPlatePriorityState NewPriorityItemsFound(List<Slots> newItems)
        {
            Logger.LogMessage("Going to high priority state with items " + string.Join(",", newItems));
            // The new state gets the same priority lists and station devices, so nothing is copied
            // on the switch.
            return new HighPlatePriorityState(PriorityList, CurrentPriorityList, newItems, Stations, Parameters, Logger);
        }
    }
}
