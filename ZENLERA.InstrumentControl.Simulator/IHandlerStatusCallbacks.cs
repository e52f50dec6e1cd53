/*
 * Receives handler status updates from the simulator.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator
{
    public interface IHandlerStatusCallbacks
    {
        void HandlerStatusUpdate(HandlerStatus handlerStatus);
    }
}
