using System;
using System.Threading;

namespace StepInterfaces
{
    /// <summary>
    /// Allows for interrupting executable asynchronous steps
    /// </summary>
    public static class Interruption
    {
        /// <summary>
        /// Starts as a no-op delegate so NotifyStop can invoke it without a null check. Removing
        /// every subscriber still leaves this no-op in place.
        /// </summary>
        private static Action _onStopInvoker = () => { };

        /// <summary>
        /// Occurs when notification of the interruption should be given to the step.
        /// </summary>
        public static event Action OnStopNotification
        {
            // Lock-free add: the combined delegate is stored only if no other thread replaced the
            // field meanwhile; otherwise the loop retries with the new value.
            add
            {
                Action initial;
                Action interlockedResult;
                do
                {
                    initial = _onStopInvoker;
                    Action combined = (Action)Delegate.Combine(initial, value);
                    interlockedResult = Interlocked.CompareExchange(ref _onStopInvoker, combined, initial);
                }
                while (interlockedResult != initial);
            }

            // Same compare-and-retry loop as add, so concurrent unsubscribes cannot drop each
            // other's changes.
            remove
            {
                Action initial;
                Action interlockedResult;
                do
                {
                    initial = _onStopInvoker;
                    Action combined = (Action)Delegate.Remove(initial, value);
                    interlockedResult = Interlocked.CompareExchange(ref _onStopInvoker, combined, initial);
                }
                while (interlockedResult != initial);
            }
        }

        /// <summary>
        /// Notify the system that it has been requested to interrupt
        /// </summary>
        public static void NotifyStop()
        {
            // Handlers run on the caller's thread in subscription order. An exception from one
            // handler stops the remaining handlers.
            _onStopInvoker();
        }
    }
}
