using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using qf4net;

namespace DotNet.Utils.QuantumFramework
{
    /// <summary>
    /// An active object that hands the events it is subscribed to on to awaiting code: each
    /// GetEvent returns the next event received, in order.
    /// </summary>
    public abstract class EventProxyBase : QActive
    {
        private readonly ConcurrentQueue<IQEvent> _events = new ConcurrentQueue<IQEvent>();
        private readonly SemaphoreSlim _available = new SemaphoreSlim(0);

        /// <summary>Makes the subscriptions (through SubscribeToEvents).</summary>
        public abstract void InitializeSubscriptions();

        protected void SubscribeToEvents(int[] signals)
        {
            foreach (var signal in signals)
                QF.Instance.Subscribe(this, signal);
        }

        public async Task<IQEvent> GetEvent()
        {
            await _available.WaitAsync().ConfigureAwait(false);
            _events.TryDequeue(out var qEvent);
            return qEvent;
        }

        protected override void InitializeStateMachine()
        {
            InitializeSubscriptions();
            InitializeState(Forwarding);
        }

        /// <summary>Queues every event but the framework's own signals.</summary>
        private QState Forwarding(IQEvent qEvent)
        {
            if (qEvent.QSignal > (int)QSignals.Exit)
            {
                _events.Enqueue(qEvent);
                _available.Release();
            }
            return null;
        }
    }
}
