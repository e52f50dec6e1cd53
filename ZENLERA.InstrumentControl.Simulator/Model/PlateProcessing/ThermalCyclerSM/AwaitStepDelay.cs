/*
 * Step delay that waits asynchronously for the given span with Task.Delay, without blocking a
 * thread.
 */
using System;
using System.Threading.Tasks;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM
{
    public class AwaitStepDelay : IStepDelay
    {
        public async Task Delay(TimeSpan timeSpan)
        {
            await Task.Delay(timeSpan);
        }
    }
}
