/*
 * Thermal cycler state parameters: the base set plus thermal cycler update callbacks and the
 * instrument configuration.
 */
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM
{
    public interface IThermalCyclerStateParameters : IStateParameters
    {
        IThermalCyclerUpdateCallbacks ThermalCyclerUpdateCallbacks { get; }
        InstrumentControlConfig Config { get; }
    }
}
