// Stand-in for the qf4net framework's timer (qf4net is not served as a package): posts its event
// to the active object that owns it, once (FireIn) or periodically (FireEvery).
using System;
using System.Threading;

namespace qf4net
{
    public class QTimer
    {
        private readonly IQActive _owner;
        private readonly object _lock = new object();
        private Timer _timer;
        private IQEvent _event;
        private bool _periodic;

        public QTimer(IQActive owner)
        {
            _owner = owner;
        }

        public void FireIn(TimeSpan timeSpan, IQEvent qEvent)
        {
            Arm(timeSpan, qEvent, false);
        }

        public void FireEvery(TimeSpan timeSpan, IQEvent qEvent)
        {
            Arm(timeSpan, qEvent, true);
        }

        /// <summary>Arms the timer again with the last event and mode.</summary>
        public void Rearm(TimeSpan timeSpan)
        {
            Arm(timeSpan, _event, _periodic);
        }

        public void Disarm()
        {
            lock (_lock)
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        private void Arm(TimeSpan timeSpan, IQEvent qEvent, bool periodic)
        {
            lock (_lock)
            {
                _timer?.Dispose();
                _event = qEvent;
                _periodic = periodic;
                Timer timer = null;
                timer = new Timer(_ => Fire(timer), null, timeSpan, periodic ? timeSpan : Timeout.InfiniteTimeSpan);
                _timer = timer;
            }
        }

        /// <summary>A callback of a timer already disarmed or replaced posts nothing.</summary>
        private void Fire(Timer timer)
        {
            IQEvent qEvent;
            lock (_lock)
            {
                if (timer != _timer || _event == null)
                    return;
                qEvent = _event;
            }
            _owner.PostFIFO(qEvent);
        }
    }
}
