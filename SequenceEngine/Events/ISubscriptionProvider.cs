/*
 * Declares disposable contexts that register typed callbacks, optionally filtered by publisher
 * name, and a provider that hands out plain or synchronized contexts.
 */
using System;

namespace SequenceEngine.Events
{
    public interface ISubscriptionContext : IDisposable
    {
        void Subscribe<T>(Action<T> action) where T : class;
        void Subscribe<T>(string publisherName, Action<T> action) where T : class;
        void UnsubscribeAll();
    }

    public interface ISubscriptionProvider
    {
        ISubscriptionContext GetSubscriptionContext();
        ISubscriptionContext GetSynchronizedSubscriptionContext();
    }
}
