/*
 * Everything the hardware manager's states need beyond the base parameters: a callback interface
 * for plates, DG, TC, DR, doors, instrument, handler and errors, plus the prioritizer, station
 * timers, the configuration of which modules are present, and bottle group info.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public interface IHWManagerStateParameters : IStateParameters
    {
        IPlateUpdateCallbacks Callback { get; }
        IDGStatusCallbacks DgCallbacks { get; }
        IThermalCyclerUpdateCallbacks TcCallbacks { get; }
        IDRStatusCallbacks DrCallbacks { get; }
        IDoorStatusUpdateCallbacks DoorCallbacks { get; }
        IInstrumentStatucCallbacks InstrumentCallbacks { get; }
        IHandlerStatusCallbacks HandlerCallbacks { get; }
        IInstrumentErrorCallbacks ErrorCallbacks { get; }
        IPlatePrioritizer Prioritizer { get; }
        IStationTimers StationTimers { get; }
        HwModulesPresentConfiguration ModuleConfiguration { get; }
        BottleGroupInfo Bottles { get; }
    }
}
