/*
 * Runs one worker thread that drains a FIFO queue and raises OnDequeue for each non-null item it
 * takes. Enqueue adds under a lock on the instance and sets the event; the worker wakes on that
 * signal or every 100 ms. Start must run before items are processed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ZenveNo.Logic.Tools;

namespace BackgroundQueue
{

    internal partial class AsyncQueue<T> : IDisposable
    {

        // Fields
        private Queue<T> queue;
        private Thread workerThread;
        private volatile bool stopRequested;
        private AutoResetEvent signal;
        private readonly int disposeHandle;
        public event AsyncQueue<T>.ItemHandler OnDequeue;

        // Methods
        public Queue<T> Items => 
            this.queue;

        public AsyncQueue()
        {
            this.signal = new AutoResetEvent(false);
            this.disposeHandle = AutoDispose.Add(this);
            this.queue = new Queue<T>();
        }

        public void Start()
        {
            if (this.workerThread != null)
            {
                // Restarting joins any earlier worker first, so only one thread drains the queue.
                this.Stop();
            }
            this.stopRequested = false;
            this.workerThread = new Thread(new ThreadStart(this.ProcessQueue));
            this.workerThread.Name = "DCbOf98oS5Eq8";
            this.workerThread.Start();
        }

        public void Stop()
        {
            this.stopRequested = true;
            // Wakes the worker so it sees the flag without waiting out its timeout; queued items
            // stay unprocessed.
            this.signal.Set();
            if (this.workerThread != null)
            {
                this.workerThread.Join();
            }
        }

        public void Enqueue(T item)
        {
            lock (this)
            {
                this.queue.Enqueue(item);
            }
            this.signal.Set();
        }

        private void ProcessQueue()
        {
            while (true)
            {
                this.signal.WaitOne(100, false);
                if (this.stopRequested)
                {
                    return;
                }
                T arg = default(T);
                lock (this)
                {
                    if (this.queue.Count == 0)
                    {
                        continue;
                    }
                    arg = this.queue.Dequeue();
                }
                // Null items are removed but dropped; handlers run outside the lock.
                if ((arg != null) && (this.OnDequeue != null))
                {
                    this.OnDequeue(arg);
                }
                // Several Sets collapse into one wake, so re-signal while items remain: three
                // quick Enqueues still get three passes.
                if (this.queue.Count != 0)
                {
                    this.signal.Set();
                }
            }
        }

        public void Dispose()
        {
            // Unregisters the handle from AutoDispose.Add before joining the worker.
            AutoDispose.Remove(this.disposeHandle);
            this.Stop();
        }
    }
}
