/*
 * Declares each allowed inbox transition as a method taking its source and target states: Idle
 * leads to Scanning or Running, Scanning to Loading or back to Idle, Loading to Loaded or Idle,
 * Loaded to Running or Removing, Running to Outbox, Outbox to Removing, and Removing back to Idle.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    public interface IInboxStateTransitions
    {
        void InitialToIdle(IQPState initialState, IQPState idleState);
        void IdleToScanning(IQPState idleState, IInboxScanningState scanningState);
        void IdleToRunning(IQPState idleState, IQPState runningState);

        /// <summary>
        /// Scanning, loading and removing states are typed by their event-exposing interfaces; the
        /// others are plain IQPState.
        /// </summary>
        void ScanningToLoading(IInboxScanningState scanningState, IInboxLoadingState loadingState);
        void ScanningToIdle(IInboxScanningState scanningState, IQPState idleState);

        void LoadingToLoaded(IInboxLoadingState loadingState, IQPState loadedState);
        void LoadingToIdle(IInboxLoadingState loadingState, IQPState idleState);

        void LoadedToRunning(IQPState loadedState, IQPState runningState);
        void LoadedToRemoving(IQPState loadedState, IInboxRemovingState removingState);

        void RunToOutbox(IQPState runningState, IQPState outboxState);

        void OutboxToRemoving(IQPState outboxState, IInboxRemovingState removingState);

        void RemovingToIdle(IInboxRemovingState removingState, IQPState idleState);
    }
}
