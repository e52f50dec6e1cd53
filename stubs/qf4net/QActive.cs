// Stand-in for the qf4net framework's active object (qf4net is not served as a package):
// a state machine with its own event queue and its own thread, run to completion per event.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace qf4net
{
    public interface IQActive
    {
        int Priority { get; }

        void PostFIFO(IQEvent qEvent);
    }

    public abstract class QActive : QHsm, IQActive
    {
        private readonly BlockingCollection<IQEvent> _queue = new BlockingCollection<IQEvent>();
        private Thread _thread;

        public int Priority { get; private set; }

        /// <summary>
        /// Starts the thread, which sets the machine up (InitializeStateMachine runs on it) and
        /// then handles the queued events one at a time. The thread is a background thread, so
        /// it does not keep the host process alive.
        /// </summary>
        public void Start(int priority)
        {
            if (_thread != null)
                throw new InvalidOperationException("Active object already started");
            Priority = priority;
            _thread = new Thread(Run) { IsBackground = true };
            _thread.Start();
        }

        public void PostFIFO(IQEvent qEvent)
        {
            _queue.Add(qEvent);
        }

        private void Run()
        {
            Handle(Init);
            foreach (var qEvent in _queue.GetConsumingEnumerable())
                Handle(() => Dispatch(qEvent));
        }

        /// <summary>An exception in a handler is logged and the thread goes on with the next event.</summary>
        private void Handle(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("qf4net: " + GetType().Name + " (priority " + Priority + ") failed: " + ex);
            }
        }
    }
}
