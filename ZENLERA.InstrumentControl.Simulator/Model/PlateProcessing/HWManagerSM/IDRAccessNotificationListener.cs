/*
 * Told when a slot is granted the DR, and exposes the reserved DR status.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public interface IDRAccessNotificationListener
    {
        void AccessGrantedToDR(Slots slot);
        IStationStatus ReservedDRStatus { get; }
    }
}
