/*
 * Maps an event interface to a private filter class that re-raises that interface's events. Each
 * filter subscribes its own handlers to a publisher in HookEvents and removes them in
 * UnhookEvents. Each handler sends its raise through the base's RunFilter, passing the event
 * argument, or null for argumentless events, as the object the callback gets back.
 */
using StepSequencing;
using System;

namespace SequenceEngine.Events
{
    /// <summary>
    /// Gives the EventMediator, for an event interface, the type of the filter it hands to
    /// subscribers: an EventFilterBase that implements the interface, takes (publisher instance,
    /// Action&lt;Action&gt; filter) and forwards each event of the publisher through RunFilter.
    /// Filters exist for the interfaces published in this assembly.
    /// </summary>
    public sealed class ProxyBuilder
    {
        public Type BuildEventFilter<T>() where T : class
        {
            // The test is exact type equality, so an interface that derives from one of these gets
            // no filter and reaches the exception.
            if (typeof(T) == typeof(IExecutionEngineEvents))
                return typeof(ExecutionEngineEventsFilter);
            if (typeof(T) == typeof(IExecutionEvents))
                return typeof(ExecutionEventsFilter);

            // An unknown interface throws instead of returning null, so a caller never receives a
            // null type.
            throw new NotSupportedException($"No event filter exists for {typeof(T).FullName}");
        }

        private sealed class ExecutionEngineEventsFilter : EventFilterBase, IExecutionEngineEvents
        {
            public event Action StepsToExecuteChanged;
            public event Action ExecutionStarted;
            public event Action ExecutionStopped;

            public ExecutionEngineEventsFilter(object instance, Action<Action> filter) : base(instance, filter) { }

            /// <summary>
            /// The cast throws InvalidCastException if the publisher does not implement the
            /// interface.
            /// </summary>
            protected override void HookEvents(object instance)
            {
                var events = (IExecutionEngineEvents)instance;
                events.StepsToExecuteChanged += OnStepsToExecuteChanged;
                events.ExecutionStarted += OnExecutionStarted;
                events.ExecutionStopped += OnExecutionStopped;
            }

            /// <summary>
            /// Removal works because the same method-group handlers on the same filter instance are
            /// removed as were added in HookEvents.
            /// </summary>
            protected override void UnhookEvents(object instance)
            {
                var events = (IExecutionEngineEvents)instance;
                events.StepsToExecuteChanged -= OnStepsToExecuteChanged;
                events.ExecutionStarted -= OnExecutionStarted;
                events.ExecutionStopped -= OnExecutionStopped;
            }

            /// <summary>
            /// The lambda ignores its argument; the null-conditional Invoke makes a raise with no
            /// subscribers do nothing.
            /// </summary>
            private void OnStepsToExecuteChanged() => RunFilter(_ => StepsToExecuteChanged?.Invoke(), null);
            private void OnExecutionStarted() => RunFilter(_ => ExecutionStarted?.Invoke(), null);
            private void OnExecutionStopped() => RunFilter(_ => ExecutionStopped?.Invoke(), null);
        }

        private sealed class ExecutionEventsFilter : EventFilterBase, IExecutionEvents
        {
            public event Action<RenderedSequenceNode> ExecutionStateChanged;

            public ExecutionEventsFilter(object instance, Action<Action> filter) : base(instance, filter) { }

            protected override void HookEvents(object instance)
            {
                ((IExecutionEvents)instance).ExecutionStateChanged += OnExecutionStateChanged;
            }

            protected override void UnhookEvents(object instance)
            {
                ((IExecutionEvents)instance).ExecutionStateChanged -= OnExecutionStateChanged;
            }

            /// <summary>
            /// The node travels through RunFilter as object and is cast back before the event is
            /// raised.
            /// </summary>
            private void OnExecutionStateChanged(RenderedSequenceNode node) =>
                RunFilter(n => ExecutionStateChanged?.Invoke((RenderedSequenceNode)n), node);
        }
    }
}
