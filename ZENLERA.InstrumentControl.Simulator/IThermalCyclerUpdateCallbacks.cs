/*
 * Receives thermal cycler status and, separately, thermal cycler step information.
 */
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Run;

namespace ZENLERA.InstrumentControl.Simulator
{
    public interface IThermalCyclerUpdateCallbacks
    {
        void ThermalCyclerStatusUpdate(TCStatus tcStatus);
        void ThermalCyclerStateUpdate(ThermalCyclerStepInformation stepInfo);
    }
}
