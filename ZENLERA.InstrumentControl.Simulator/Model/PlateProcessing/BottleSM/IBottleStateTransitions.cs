/*
 * Declares the bottle machine's single transition, from the initial state to the input state.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public interface IBottleStateTransitions
    {
        void InititalToInputState(IQPState initialState, IQPState inputState);

    }
}
