/*
 * Passes commands from any number of sending threads to one reading loop. SendMessage queues a
 * command and sets an auto-reset event, and ReceiveMessage is a lazy sequence that waits on that
 * event and then drains the whole queue, yielding each command wrapped in a Message. Several sends
 * before one wake are all delivered in that single drain, because the event only records that
 * something arrived. A failed wait becomes an error Message rather than ending the sequence.
 * Dispose sets a volatile flag and wakes the reader so the loop can stop.
 */
using System.Collections.Generic;
using System;
using System.Threading;
using System.Collections.Concurrent;
using System.Security.Policy;

namespace ZENLERA.InstrumentControl.Simulator.Model.Messaging
{
    using System.Threading;
    using System.Collections.Concurrent;
    using ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler;
    using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;


    public class Messenger : IDisposable
    {
        /// <summary>
        /// Holds commands between SendMessage and the reader's drain in first-in, first-out order,
        /// so senders can enqueue while the reader dequeues.
        /// </summary>
        readonly ConcurrentQueue<ICommand> m_MessageQueue = new ConcurrentQueue<ICommand>();
        /// <summary>
        /// Starts unsignalled, so the first WaitOne blocks until a send or Dispose. It wakes one
        /// waiter and resets itself.
        /// </summary>
        readonly AutoResetEvent m_Signal = new AutoResetEvent(false);
        private readonly ILogger m_Logger;

        public Messenger(ILogger logger)
        {
            m_Logger = logger;
        }

        public void SendMessage(ICommand cmd)
        {
            // Enqueue runs before Set, so by the time the reader wakes this command is already
            // there to drain.
            m_MessageQueue.Enqueue(cmd);
            m_Signal.Set();
        }

        /// <summary>
        /// Each MoveNext blocks until a signal arrives; disposing ends the enumeration.
        /// </summary>
        public IEnumerable<Message> ReceiveMessage()
        {
            while (!disposed)
            {
                bool signalReceived = false;
                Exception exc = null;

                try
                {
                    signalReceived = m_Signal.WaitOne();
                }
                catch (Exception e)
                {
                    // After Dispose the wait can throw on the disposed handle. The flag check
                    // turns that into a quiet end of the sequence instead of an error.
                    if (disposed)
                    {
                        break;
                    }
                    m_Logger.LogMessage("Received messaging error exception: " + e?.ToString());
                    exc = e;
                }

                // A thrown wait also leaves signalReceived false, so that case yields this failure
                // message first and then the exception message below.
                if (!signalReceived)
                {
                    yield return new Message(new MessagingError("AutoResetEvent Failure!"));
                }
                if (exc != null)
                {
                    yield return new Message(new MessagingError("Messaging Exception Occurred: " + exc?.ToString()));
                }

                // Keeps dequeuing until TryDequeue fails, so commands sent while this pass runs
                // can be delivered in the same pass.
                bool messagesFound = false;
                ICommand msg = null;
                do
                {
                    messagesFound = m_MessageQueue.TryDequeue(out msg);
                    if (messagesFound)
                    {
                        yield return new Message(msg);
                    }
                }
                while (messagesFound);

                exc = null;

            }
        }

        #region dispose pattern
        /// <summary>
        /// Volatile so the reading thread sees the flag that Dispose sets on another thread.
        /// </summary>
        volatile bool disposed = false;
        /// <summary>
        /// Only the first call does any work. With disposing false, only the flag is set and the
        /// event is left untouched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                this.disposed = true;
                if (disposing)
                {
                    // Wakes the reader, which then sees the flag and stops.
                    m_Signal.Set();
                    m_Signal.Dispose();
                }
            }
        }
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
