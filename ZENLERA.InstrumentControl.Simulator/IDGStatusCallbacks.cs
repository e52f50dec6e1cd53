/*
 * Receives DGStatus updates from the simulator.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator
{
    public interface IDGStatusCallbacks
    {
        void DGStatusUpdate(DGStatus dgStatus);
    }
}
