/*
 * Exposes which InstrumentModules value a component stands for.
 */
using PriviNor.ddPCR.DataDefinitions;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.StateMachine
{
    public interface IModuleId
    {
        InstrumentModules ID { get; }
    }
}
