/*
 * Settable processing timers for the TC and DR stations.
 */
namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public interface IStationTimers
    {
        IStationProcessingTimer TcStationTimer { get; set; }
        IStationProcessingTimer DrStationTimer { get; set; }
    }

}
