using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    /// <summary>
    /// Loading state events; after LoadingAbortedEvent the plate's slot must be released by the
    /// listener.
    /// </summary>
    public interface IInboxLoadingState : IQPState
    {
        /// <summary>
        /// Represents that the inbox is starting to loading a single plate. Loading must be completed for the plate
        /// to be processed.
        /// </summary>
        event EventHandler<IInboxLoadingState, LoadingEventArgs> LoadingEvent;

        /// <summary>
        /// Plate has been successfully loaded
        /// </summary>
        event EventHandler<IInboxLoadingState, LoadedEventArgs> LoadedEvent;

        /// <summary>
        /// The Inbox hit an error while loading a plate. Plate loading must be cancelled and
        /// station availability must be updated.
        /// </summary>
        event EventHandler<IInboxLoadingState, LoadingAbortedEventArgs> LoadingAbortedEvent;

        /// <summary>
        /// Inbox has cleared in the Abort Loading state
        /// </summary>
        event EventHandler<IInboxLoadingState, LoadingAbortedEventArgs> LoadingAbortClearedEvent;
    }
}
