/*
 * Schedules a qf4net event once through Arm or repeatedly, and can be disarmed or restarted with a
 * new period.
 */
using System;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State
{
    public interface IQPTimer
    {
        void Arm(TimeSpan timePeriod, IQEvent @event);
        void Repeating(TimeSpan timeSpan, IQEvent @event);
        void Disarm();
        void Restart(TimeSpan timerPeriod);
    }
}
