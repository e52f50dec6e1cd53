/*
 * Inbox state that announces a scan starting and finishing through two events, each with the state
 * itself as the typed source.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    public interface IInboxScanningState : IQPState
    {
        event EventHandler<IInboxScanningState, ScanningEventArgs> ScanningEvent;
        event EventHandler<IInboxScanningState, ScannedEventArgs> ScannedEvent;
    }
}
