using System;

namespace SequenceEngine.Events
{
    /// <summary>
    /// Represents an abstract event filter that manages event registration and handling
    /// for a specific object instance. This class is designed to be extended with custom
    /// filters that define how events are hooked and unhooked.
    /// </summary>
    /// <remarks>
    /// The EventFilterBase class provides the foundational behavior for filtering event
    /// handling operations. It ensures that events are attached to and detached from
    /// instances in a controlled manner. This class promotes encapsulation
    /// of event management by allowing derived classes to customize the mechanisms
    /// responsible for hooking and unhooking events, as well as executing filtered actions.
    /// </remarks>
    public abstract class EventFilterBase : IDisposable
    {
        private readonly object _instance;
        private readonly Action<Action> _filter;

        private bool _disposed;

        /// <summary>
        /// Called from the base constructor, before a derived constructor's body has run, so
        /// overrides must not depend on derived fields being set.
        /// </summary>
        protected abstract void HookEvents(object instance);
        protected abstract void UnhookEvents(object instance);

        /// <summary>
        /// Both arguments are required; events are hooked at once, so the instance starts
        /// forwarding as soon as construction finishes.
        /// </summary>
        public EventFilterBase(object instance, Action<Action> filter)
        {
            if (instance == null)
                throw new ArgumentNullException(nameof(instance));
            if (filter == null)
                throw new ArgumentNullException(nameof(filter));

            _instance = instance;
            _filter = filter;

            HookEvents(instance);
        }

        /// <summary>
        /// Executes a filtered action with the provided context.
        /// </summary>
        /// <param name="action">The action to be executed, which takes a single parameter of type object.</param>
        /// <param name="context">The context to be passed to the action when invoked.</param>
        protected virtual void RunFilter(Action<object> action, object context)
        {
            // Wraps the call so the filter decides where and when it runs; in the mediator the
            // filter queues it for background delivery.
            _filter(() => action(context));
        }

        #region IDisposable Members
        /// <summary>
        /// Releases the resources used by the EventFilterBase object. Ensures that
        /// any event-hooking mechanisms tied to its instance are detached appropriately.
        /// </summary>
        /// <remarks>
        /// It explicitly unregisters any events that were registered during the lifetime
        /// of the instance, preventing potential memory leaks or unintended behavior.
        /// This method should be called when the EventFilterBase instance is no longer needed.
        /// </remarks>
        public void Dispose()
        {
            // Unhooking runs at most once; a second Dispose does nothing.
            if (!_disposed)
            {
                _disposed = true;

                UnhookEvents(_instance);
            }
        }
        #endregion
    }
}
