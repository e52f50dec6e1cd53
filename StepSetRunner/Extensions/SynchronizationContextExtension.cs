/*
 * Helpers for running an Action through a SynchronizationContext, where a null context means
 * running it inline on the caller. Post queues whenever a context exists. SmartPost and Send run
 * inline when the caller is already on the target context and dispatch otherwise. Each helper
 * passes the Action itself as the state object to ExecuteAction, so the callback needs no closure.
 * DefaultSynchronizationContext is a shared context that runs every callback synchronously.
 */
using System;
using System.Threading;

namespace StepSetRunner.Extensions
{
    public static class SynchronizationContextExtension
    {
        /// <summary>
        /// Both Post and Send run the callback at once on the calling thread, so nothing is queued.
        /// CreateCopy returns the same instance because there is no per-copy state.
        /// </summary>
        private class DefaultSynchronizationContextImpl : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                d(state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                d(state);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        public static SynchronizationContext TakeOrDefault(this SynchronizationContext synchronizationContext)
        {
            // Lets callers keep a non-null context whose work runs inline when none was captured.
            return synchronizationContext ?? DefaultSynchronizationContext;
        }

        public static void Post(this SynchronizationContext synchronizationContext, Action action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            if (synchronizationContext == null)
            {
                action();
            }
            else
            {
                synchronizationContext.Post(ExecuteAction, action);
            }
        }

        public static void SmartPost(this SynchronizationContext synchronizationContext, Action action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            if (synchronizationContext == null)
            {
                action();
            }
            else if (SynchronizationContext.Current == synchronizationContext)
            {
                // Already on the target context, so the action runs directly instead of being
                // dispatched back to the same context.
                action();
            }
            else
            {
                synchronizationContext.Post(ExecuteAction, action);
            }
        }

        public static void Send(this SynchronizationContext synchronizationContext, Action action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            if (synchronizationContext == null)
            {
                action();
            }
            else if (SynchronizationContext.Current == synchronizationContext)
            {
                action();
            }
            else
            {
                // Blocks the caller until the context has run the action.
                synchronizationContext.Send(ExecuteAction, action);
            }
        }

        private static void ExecuteAction(object state)
        {
            ((Action)state)();
        }

        public static SynchronizationContext DefaultSynchronizationContext { get; } = new DefaultSynchronizationContextImpl();
    }
}
