/*
 * Supplies the DG module identifier as a type argument for halting checks.
 */
using PriviNor.ddPCR.DataDefinitions;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.StateMachine
{
    public class DgModuleId : IModuleId
    {
        public InstrumentModules ID { get { return InstrumentModules.IM_DG; } }
    }
}
