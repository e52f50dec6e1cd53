/*
 * Singleton holding one StationProcessingTimer each for the TC and DR stations. The constructor is
 * private, so the instance is reached through SingletonBase's Instance. Either timer can be
 * replaced through its setter.
 */
using DotNet.Utils;
using ZENLERA.InstrumentControl.Simulator.Data.Run;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public class StationTimers : SingletonBase<StationTimers>, IStationTimers
    {
        public IStationProcessingTimer TcStationTimer { get; set; }
        public IStationProcessingTimer DrStationTimer { get; set; }
        
        private StationTimers()
        {
            TcStationTimer = new StationProcessingTimer();
            DrStationTimer = new StationProcessingTimer();
        }
    }
}
