// Stand-in for the qf4net framework's publish/subscribe hub (qf4net is not served as a package).
using System.Collections.Generic;
using System.Linq;

namespace qf4net
{
    public interface IQF
    {
        void Initialize(int maxSignal);

        bool IsInitialized();

        void Subscribe(IQActive qActive, int qSignal);

        void Unsubscribe(IQActive qActive, int qSignal);

        void Publish(QEvent qEvent);
    }

    /// <summary>
    /// Hands each published event to every active object subscribed to its signal, in priority
    /// order. Signal numbers have no upper bound; subscribing twice is the same as once. Safe to
    /// call from any thread.
    /// </summary>
    public class QF : IQF
    {
        private readonly object _lock = new object();
        private readonly Dictionary<int, List<IQActive>> _subscribers = new Dictionary<int, List<IQActive>>();
        private bool _initialized;

        public static QF Instance { get; } = new QF();

        public void Initialize(int maxSignal)
        {
            lock (_lock)
                _initialized = true;
        }

        public bool IsInitialized()
        {
            lock (_lock)
                return _initialized;
        }

        public void Subscribe(IQActive qActive, int qSignal)
        {
            lock (_lock)
            {
                if (!_subscribers.TryGetValue(qSignal, out var list))
                    _subscribers[qSignal] = list = new List<IQActive>();
                if (!list.Contains(qActive))
                {
                    list.Add(qActive);
                    list.Sort((a, b) => a.Priority.CompareTo(b.Priority));
                }
            }
        }

        public void Unsubscribe(IQActive qActive, int qSignal)
        {
            lock (_lock)
            {
                if (_subscribers.TryGetValue(qSignal, out var list))
                    list.Remove(qActive);
            }
        }

        public void Publish(QEvent qEvent)
        {
            IQActive[] receivers;
            lock (_lock)
            {
                if (!_subscribers.TryGetValue(qEvent.QSignal, out var list))
                    return;
                receivers = list.ToArray();
            }
            foreach (var receiver in receivers)
                receiver.PostFIFO(qEvent);
        }
    }
}
