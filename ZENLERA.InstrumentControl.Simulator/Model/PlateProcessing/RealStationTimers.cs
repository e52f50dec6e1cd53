/*
 * Forwards both timer properties to the StationTimers singleton. Every instance therefore reads
 * and replaces the same two timers, and a set through one is seen by all.
 */
using DotNet.Utils;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public class RealStationTimers : IStationTimers
    {
        public IStationProcessingTimer DrStationTimer
        {
            get => SingletonBase<StationTimers>.Instance.DrStationTimer;
            set => SingletonBase<StationTimers>.Instance.DrStationTimer = value;
        }
        public IStationProcessingTimer TcStationTimer
        {
            get => SingletonBase<StationTimers>.Instance.TcStationTimer;
            set => SingletonBase<StationTimers>.Instance.TcStationTimer = value;
        }
    }
}
