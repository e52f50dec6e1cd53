/*
 * Countdown in whole seconds over a Stopwatch. Enable sets the duration and zeroes the stopwatch
 * without starting it. Start runs it. Stop pauses it and marks the timer disabled.
 */
using System.Diagnostics;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public class StationProcessingTimer : IStationProcessingTimer
    {
        private int _duration;
        private Stopwatch _stopwatch = new Stopwatch();

        public void Enable(int duration)
        {
            _stopwatch.Reset();
            _duration = duration;
        }

        public void Start()
        {
            _stopwatch.Start();
        }

        public void Stop()
        {
            _stopwatch.Stop();
            _duration = -1;
        }

        public bool IsEnabled()
        {
            // A duration of 0, as on a new timer, counts as disabled, as does the -1 set by Stop.
            return _duration > 0;
        }

        public int RemainingSeconds()
        {
            // Example: a duration of 24 with 10.7 s elapsed gives 13.3, returned as 13. Past the
            // duration, or after Stop, the result is 0.
            var remaining = _duration - _stopwatch.Elapsed.TotalSeconds;
            return (int)(remaining <= 0 ? 0 : remaining);
        }
    }
}
