/*
 * Declares the five permitted thermal cycler state changes, each receiving the source and target
 * IQPState: idle is entered from initial or running, and halting from idle or running.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM
{
    public interface IThermalCyclerStateTransitions
    {
        // Idle = Start State
        void InitialToIdle(IQPState initialState, IQPState idleState);

        // Run 
        void IdleToRunning(IQPState idleState, IQPState runningState);

        // Halt
        void IdleToHalting(IQPState idleState, IQPState haltingState);

        // Finish
        void RunningToIdle(IQPState runningState, IQPState idleState);

        // Stop
        void RunningToHalting(IQPState runningState, IQPState haltingState);
    }
}
