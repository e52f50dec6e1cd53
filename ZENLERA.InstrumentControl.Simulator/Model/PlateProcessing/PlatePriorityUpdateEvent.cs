/*
 * Event carrying a new slot priority order under a caller-chosen signal. The sequence is stored as
 * given, so a lazy sequence is re-evaluated on each enumeration.
 */
using System.Collections.Generic;
using Instrument;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public class PlatePriorityUpdateEvent : QEvent
    {
        public PlatePriorityUpdateEvent(QpSignals signal, System.Collections.Generic.IEnumerable<Slots> newPriority) : base((int)signal)
        {
            NewPriority = newPriority;
        }

        public IEnumerable<Slots> NewPriority { get; }
    }
}
