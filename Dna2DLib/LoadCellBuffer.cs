/*
 * Buffers timestamped load cell readings on a background thread so callers can collect them in
 * batches. Start launches a loop that reads the cell, pairs each value with the local time and
 * enqueues it under a lock on the queue. Flush takes the same lock to drain everything collected
 * so far. Stop and Dispose clear the running flag that ends the loop, then join the thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NLog;

namespace Dna2DLib
{
    public class LoadCellBuffer : IDisposable
    {
        public enum LoadCellInfoType
        {
            Model,
            Id,
            Gain,
            LoadCapacity,
            Unit
        };

        public double LastReading { get; private set; }

        private bool _isDisposed = false;
        private bool _running = false;
        /// <summary>
        /// The reader thread and Flush share this queue, and every access goes through lock(_data).
        /// Samples pile up here until Flush is called.
        /// </summary>
        private readonly Queue<KeyValuePair<DateTime, double>> _data = new Queue<KeyValuePair<DateTime, double>>();
        private Thread _loadCellReadThread = null;
        private Loadcell _loadCell;

        public List<KeyValuePair<DateTime, double>> Flush()
        {
            if (_isDisposed)
                throw new ObjectDisposedException(GetType().FullName);
            lock(_data)
            {
                // Copy and clear happen under one lock. A sample enqueued at the same moment
                // therefore lands in this batch or the next, never in both.
                var ret = _data.ToList();
                _data.Clear();
                return ret;
            }
        }

        public LoadCellBuffer(Loadcell loadCell)
        {
            _loadCell = loadCell;       
        }

        public Dictionary<LoadCellInfoType, String> LoadCellInfo()
        {
            return new Dictionary<LoadCellInfoType, String>
            {
                {LoadCellInfoType.Model, _loadCell.Model()},
                {LoadCellInfoType.Id, _loadCell.Id()},
                {LoadCellInfoType.Gain, _loadCell.Gain()},
                {LoadCellInfoType.LoadCapacity, _loadCell.LoadCapacity()},
                {LoadCellInfoType.Unit, _loadCell.Unit()}
            };
        }

        public void Start()
        {
            if (_isDisposed)
                throw new ObjectDisposedException(GetType().FullName);
            // A second Start while the loop runs does nothing. After Stop the flag is false, so
            // Start creates a fresh thread.
            if (_running)
                return;
            _running = true;
            ThreadStart threadStart = delegate
                {
                    while (_running)
                    {
                        LastReading = _loadCell.Read();
                        var time = DateTime.Now;
                        lock (_data)
                        {
                            _data.Enqueue(new KeyValuePair<DateTime, double>(time, LastReading));
                        }
                        // The loop waits 5 ms between samples, on top of the time Read takes.
                        Thread.Sleep(5);
                    }
                };
            _loadCellReadThread = new Thread(threadStart);
            // As a background thread it does not keep the process alive.
            _loadCellReadThread.IsBackground = true;
            _loadCellReadThread.Start();
        }

        public bool Reading
        {
            get
            {
                if (_isDisposed)
                    throw new ObjectDisposedException(GetType().FullName);
                return _running;
            }
        }

        public void Stop()
        {
            if (_isDisposed)
                throw new ObjectDisposedException(GetType().FullName);
            _running = false;
            if(_loadCellReadThread != null)
                _loadCellReadThread.Join();
        }

        public void Dispose()
        {
            if (_isDisposed) 
                return;
            _isDisposed = true;
            _running = false;
            if(_loadCellReadThread != null)
                _loadCellReadThread.Join(250);
        }
    }
}
