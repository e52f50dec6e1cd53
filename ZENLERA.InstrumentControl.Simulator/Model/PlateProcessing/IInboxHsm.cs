/*
 * Inbox state machine handle: started at a priority, scanning started or stopped with error
 * results, and busy and allocating flags exposed.
 */
using ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public interface IInboxHsm
    {
        bool InboxBusy { get; }
        bool InboxAllocating { get; }
        void Start(int priority);

        IErrorResult StartScanning();
        IErrorResult StopScanning();
    }
}
