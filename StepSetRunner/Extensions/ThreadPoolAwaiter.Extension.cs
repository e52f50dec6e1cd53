/*
 * An awaitable that moves the rest of an async method onto a thread-pool thread. When the caller
 * is already on one, IsCompleted is true and execution continues inline. Otherwise OnCompleted
 * queues the continuation with QueueUserWorkItem.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace StepSetRunner.Extensions
{
    public class ThreadPoolAwaiter : INotifyCompletion
    {
        public static ThreadPoolAwaiter Instance { get; } = new ThreadPoolAwaiter();

        public ThreadPoolAwaiter GetAwaiter()
        {
            return this;
        }

        public bool IsCompleted
        {
            get { return Thread.CurrentThread.IsThreadPoolThread; }
        }

        public void OnCompleted(Action continuation)
        {
            ThreadPool.QueueUserWorkItem(ThreadPoolContinuation, continuation);
        }

        private void ThreadPoolContinuation(object state)
        {
            ((Action)state)();
        }

        public void GetResult()
        {
        }
    }
}
