/*
 * Exposes five read-only TimeSpan durations, so callers can read processing times but cannot
 * change them.
 */
namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.TimeKeeping
{
    using System;

    public interface IPlateProcessingTime
    {
        TimeSpan DgSpan { get; }

        TimeSpan HandlerSpan { get; }

        TimeSpan RfidSpan { get; }

        TimeSpan TcSpan { get;}

        TimeSpan DrSpan { get; }


    }
}
