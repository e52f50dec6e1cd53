/*
 * Wraps a qf4net QTimer behind IQPTimer so that state code can arm a one-shot or repeating event,
 * rearm with a new period, or disarm. Each call forwards to the matching QTimer method.
 */
using System;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.Messaging
{
    public class QPTimer : IQPTimer
    {
        protected QTimer Timer { get; }

        public QPTimer(QTimer timer)
        {
            Timer = timer;
        }

        public void Arm(TimeSpan timePeriod, IQEvent @event)
        {
            Timer.FireIn(timePeriod, @event);
        }

        public void Disarm()
        {
            Timer.Disarm();
        }

        public void Restart(TimeSpan timePeriod)
        {
            Timer.Rearm(timePeriod);
        }

        public void Repeating(TimeSpan timeSpan, IQEvent @event)
        {
            Timer.FireEvery(timeSpan, @event);
        }
    }
}
