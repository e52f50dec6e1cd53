/*
 * Awaitable delay of a given TimeSpan, placed behind an interface.
 */
using System;
using System.Threading.Tasks;
using PriviNor.Shared;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM
{
    public interface IStepDelay
    {
        Task Delay(TimeSpan timeSpan);
    }
}
