/*
 * Supplies the DR module identifier as a type argument for halting checks.
 */
using PriviNor.ddPCR.DataDefinitions;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.StateMachine
{
    public class DrModuleId : IModuleId
    {
        public InstrumentModules ID { get { return InstrumentModules.IM_DR; } }
    }
}
