/*
 * A temperature step as a state: enter, run asynchronously and exit, each giving ReturnCodes, and
 * name the next state.
 */
using PriviNor.ddPCR.DataDefinitions;
using System.Threading.Tasks;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM
{
    public interface ITemperatureStepState
    {
        ReturnCodes Enter();
        ReturnCodes Exit();
        ITemperatureStepState NextState();
        Task<ReturnCodes> Run();
    }
}
