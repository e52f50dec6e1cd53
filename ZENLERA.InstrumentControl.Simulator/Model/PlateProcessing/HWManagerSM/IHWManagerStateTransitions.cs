/*
 * Transitions out of the waiting-for-stations state, either to managing or to error.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public interface IHWManagerStateTransitions
    {
        void WaitForStationsToManaging(IQPState waitingState, IQPState managingState);
        void WaitForStationsToError(IQPState waitingState, IQPState errorState);
    }
}
