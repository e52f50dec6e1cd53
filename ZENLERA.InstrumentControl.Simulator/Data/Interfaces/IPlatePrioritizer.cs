/*
 * Computes the slot processing order from the original order, a requested order and the plates
 * already in use.
 */
using System.Collections.Generic;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Run;

namespace ZENLERA.InstrumentControl.Simulator.Data.Interfaces
{
    public interface IPlatePrioritizer
    {
        IEnumerable<Slots> PrioritizePlates(IEnumerable<Slots> originalOrder, IEnumerable<Slots> requestedOrder, IEnumerable<Slots> inUsePlates);
    }
}
