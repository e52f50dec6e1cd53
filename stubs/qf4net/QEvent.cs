// Stand-in for the qf4net framework's events and signals (qf4net is not served as a package).
using System;

namespace qf4net
{
    /// <summary>The signals the framework itself uses; user signals start after Exit.</summary>
    public enum QSignals
    {
        Empty = 0,
        Init = 1,
        Entry = 2,
        Exit = 3
    }

    public interface IQEvent
    {
        int QSignal { get; }
    }

    public class QEvent : IQEvent
    {
        public QEvent(int qSignal)
        {
            QSignal = qSignal;
        }

        /// <summary>Takes any enum value as the signal number.</summary>
        public QEvent(Enum qSignal)
            : this(Convert.ToInt32(qSignal))
        {
        }

        public int QSignal { get; }

        public override string ToString()
        {
            return GetType().Name + "(" + QSignal + ")";
        }
    }
}
