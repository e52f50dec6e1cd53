/*
 * Dispose has no effect, so disposing an instance any number of times is harmless.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Utilities
{
    using System;

    public class DisposableRegisteration : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
