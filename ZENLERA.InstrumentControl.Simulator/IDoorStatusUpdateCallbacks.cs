/*
 * Receives door status changes from the simulator.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator
{
    public interface IDoorStatusUpdateCallbacks
    {
        void DoorStatusUpdate(DoorStatus status);
    }
}
