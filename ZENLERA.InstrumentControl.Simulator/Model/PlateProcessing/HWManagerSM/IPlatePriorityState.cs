/*
 * Priority bookkeeping written as a state pattern: each plate event, priority request or freed
 * station returns the IPlatePriorityState to use next, while reserving a station returns nothing.
 */
using Instrument;
using System.Collections.Generic;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public interface IPlatePriorityState
    {
        IPlatePriorityState PriorityUpdate(IEnumerable<Slots> newOrderRequest);
        IPlatePriorityState PlateMovedToInbox(Slots slot);
        IPlatePriorityState PlateMovedToThermalCyclerOrLater(Slots slot);
        IPlatePriorityState PlateCompletedRun(Slots slot);

        void ReserveStation(HardwareReservationEvent hEvent);
        IPlatePriorityState FreeStation(HardwareReservationEvent hEvent);
        }
}
