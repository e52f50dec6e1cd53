/*
 * Receives overall instrument status updates from the simulator.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator
{
    public interface IInstrumentStatucCallbacks
    {
        void InstrumentStatusUpdate(InstrumentStatus status);
    }
}
