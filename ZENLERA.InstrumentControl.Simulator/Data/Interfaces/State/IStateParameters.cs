/*
 * Base set of values every state receives: its slot, a logger and the top state.
 */
using Instrument;
using qf4net;
using ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions;

namespace ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State
{
    public interface IStateParameters
    {
        Slots Slot { get; }
        ILogger Logger { get; }
        
        QState TopState { get; }
    }
}
