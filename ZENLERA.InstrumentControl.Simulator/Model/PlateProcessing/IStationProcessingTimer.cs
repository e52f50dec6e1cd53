/*
 * Countdown for a station: enabled with a duration, started, stopped, and queried for seconds
 * left.
 */
namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public interface IStationProcessingTimer
    {
        void Enable(int duration);
        void Start();
        void Stop();
        bool IsEnabled();
        int RemainingSeconds();
    }
}
