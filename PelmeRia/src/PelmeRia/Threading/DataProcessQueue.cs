/*
 * Buffers items in a locked queue and hands them in batches to one handler, on at most
 * MaxThreadCount workers at once. Each Enqueue adds items, updates the counters and calls
 * TryProcess. TryProcess claims a worker slot and starts Process on the thread pool, through
 * ThreadHelper when a tick delay is set, or on the calling thread. A worker takes batch after
 * batch until it finds the queue empty, then frees its slot and starts again if items arrived
 * meanwhile. The counters and two CountWatcher instances feed the rate properties and ToString.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;
using PelmeRia.Diagnostics;
using PelmeRia.Util;

namespace PelmeRia.Threading
{
    public class DataProcessQueue<T>:IDisposable
    {
        public delegate void DataProcessHandler(T[] datas);
        public delegate void DataProcessQueueEvehtHandler(DataProcessQueue<T> queue, T[] datas);

        public string Name;
        private Queue<T> queue;
        DataProcessHandler processer;
        int tickDistance;
        WaitCallback invoker;
        public long TotalCount;
        public long WaitCount;
        public long ProcessedCount;
        public long ProcessingCount;
        CountWatcher watcherProcess;
        CountWatcher watcherTotal;
        List<T>[] processList;
        /// <summary>
        /// Number of workers claimed or running; TryProcess keeps it at or below MaxThreadCount.
        /// </summary>
        private int flag = 0;
        public readonly int MaxThreadCount;

        private bool enqueueThreadCanWork;
        public int MaxProcessCountOneTime;

        public DataProcessQueue(DataProcessHandler processor, int tickDistance = 0,int threadCount = 8,
            int cacheCount = 1000,bool enqueueThreadCanWork = false)
        {
            processer = processor;
            this.tickDistance = tickDistance;
            invoker = new WaitCallback(Process);
            queue = new Queue<T>(cacheCount);
            this.MaxThreadCount = threadCount;
            this.enqueueThreadCanWork = enqueueThreadCanWork;
            this.processList = new List<T>[threadCount];
            for (int i = 0; i < threadCount; i++)
            {
                this.processList[i] = new List<T>(this.MaxProcessCountOneTime);
            }
            // Splits an 8000-item budget across workers: threadCount 8 gives 1000 items per batch,
            // threadCount 3 gives 2666.
            this.MaxProcessCountOneTime = (8000 / threadCount);
        }
        public void Enqueue(IEnumerable<T> datas)
        {
            if (datas == null) return;
            if (IsDisposed) return;
            int enqueueCount = 0;
            lock (queue)
            {
                foreach (var obj in datas)
                {
                    queue.Enqueue(obj);
                    enqueueCount++;
                }
                // The watchers start on the first Enqueue, so the rate properties measure from the
                // first item, not from construction.
                if (watcherTotal == null)
                {
                    watcherTotal = new CountWatcher();
                    watcherTotal.Start();
                    watcherProcess = new CountWatcher();
                    watcherProcess.Start();
                }
            }
            // Counters are updated outside the lock with Interlocked; TotalCount only grows, while
            // WaitCount falls as workers take items or Clear drops them.
            var count = enqueueCount;
            Interlocked.Add(ref TotalCount, count);
            Interlocked.Add(ref WaitCount, count);
            TryProcess();
        }
        public void Clear()
        {
            if (IsDisposed) return;
            int count = 0;
            lock (queue)
            {
                // Only WaitCount is reduced; TotalCount still includes the dropped items.
                count = queue.Count;
                queue.Clear();
            }
            Interlocked.Add(ref WaitCount, -count);
        }
        public void Enqueue(params T[] datas)
        {
            // Handlers receive the same array that is then enqueued, so element changes they make
            // are what gets queued, and a null array reaches them too. The IEnumerable overload
            // raises no event.
            this.OnBeforeEnqueue(datas);
            this.Enqueue((IEnumerable<T>)datas);
        }

        void TryProcess()
        {
            if (IsDisposed) return;
            // Increment first and undo if over the cap, so slots are claimed without a lock; a
            // refused call loses nothing because running workers keep draining the queue.
            if (Interlocked.Increment(ref flag) > MaxThreadCount)
            {
                Interlocked.Decrement(ref flag);
            }
            else
            {
                if (this.enqueueThreadCanWork)
                {
                    // Runs the drain on the enqueuing thread, so Enqueue returns only after this
                    // worker has found the queue empty.
                    if (tickDistance > 0)
                        ThreadHelper.DoVerb(invoker, tickDistance);
                    else
                        Process(null);
                }
                else
                {
                    if (tickDistance > 0)
                        ThreadHelper.DoVerb(invoker, tickDistance);
                    else
                        ThreadPool.QueueUserWorkItem(invoker);
                }
            }
        }
        int prcessIdSeed;

        void Process(object state)
        {
            // Casting through uint keeps the id non-negative after the seed wraps past
            // int.MaxValue, so it always indexes processList. Ids are not tied to slots and can
            // repeat across workers; each list is used only inside the queue lock and cleared
            // before the lock is released, so sharing one does no harm.
            int processId = (int)(((long)((uint)Interlocked.Increment(ref prcessIdSeed))) % this.MaxThreadCount);
            try
            {
                T[] datas;
                int count;
                while (!IsDisposed)
                {
                    lock (queue)
                    {
                        count = queue.Count;
                        if (count == 0 || this.IsDisposed) return;
                        // Example with MaxProcessCountOneTime 1000: a queue of 2500 is taken as
                        // 1000, then 1000, then the remaining 500 in one ToArray.
                        if (count > this.MaxProcessCountOneTime)
                        {
                            count = this.MaxProcessCountOneTime;
                            var list = this.processList[processId];
                            for (int i = 0; i < count; i++)
                            {
                                list.Add(queue.Dequeue());
                            }
                            datas = list.ToArray();
                            list.Clear();
                        }
                        else
                        {
                            datas = queue.ToArray();
                            queue.Clear();
                        }
                    }

                    Interlocked.Add(ref WaitCount, -count);
                    Interlocked.Add(ref ProcessingCount, count);
                    // The handler runs outside the lock so Enqueue and other workers can proceed;
                    // after Dispose the delegate is null and the batch is only counted.
                    var handler = this.processer;
                    if (handler != null) handler(datas);
                    Interlocked.Add(ref ProcessingCount, -count);
                    Interlocked.Add(ref ProcessedCount, count);
                }
            }
            finally
            {
                Interlocked.Decrement(ref flag);
                bool pending;
                // An Enqueue that ran after the empty check but before the decrement may have been
                // refused a slot; this recheck makes sure those items still get a worker.
                lock (queue) pending = queue.Count > 0;
                if (pending) TryProcess();
            }
        }


        public double AveProcessRate
        {
            get
            {
                if (watcherProcess == null) return 0;
                return watcherProcess.GetAveRate(ProcessedCount);
            }
        }
        double _CurProcessRate;
        double lastProcessedCount;
        public double CurProcessRate
        {
            get
            {
                // Recomputed only when ProcessedCount has changed since the last read; otherwise
                // the cached value is returned.
                if (lastProcessedCount == ProcessedCount)
                {
                    return this._CurProcessRate;
                }
                else
                {
                    _CurProcessRate = watcherProcess.GetCurRate(ProcessedCount);
                    lastProcessedCount = ProcessedCount;
                    return this._CurProcessRate;
                }
            }
        }

        public double AveEnqueueRate
        {
            get
            {
                if (watcherTotal == null) return 0;
                return watcherTotal.GetAveRate(TotalCount);
            }
        }
        public double CurEnqueueRate
        {
            get
            {
                if (watcherTotal == null) return 0;
                return watcherTotal.GetCurRate(TotalCount);
            }
        }

        public override string ToString()
        {
            return StringHelper.f("CurQu[{0:F1}],AveQu:[{1:F1}],AvePro[{2:F1}],CurPro[{3:F1}],Tota[{4}],Proed[{5}],Wait[{6}],Proing[{7}]             "
            , this.CurEnqueueRate, this.AveEnqueueRate, this.AveProcessRate, this.CurProcessRate
            , this.TotalCount, this.ProcessedCount, this.WaitCount, this.ProcessingCount);
        }


        public event DataProcessQueueEvehtHandler BeforeEnqueue;
        private void OnBeforeEnqueue(T[] datas)
        {
            if(BeforeEnqueue!=null)
                this.BeforeEnqueue(this, datas);
        }

        #region Dispose
        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path drops queued items and the delegates; the finalizer path
            // releases nothing.
            if (disposing)
            {
                this.queue.Clear();
                this.processer = null;
                this.invoker = null;
            }
        }
        ~DataProcessQueue()
        {
            if (Interlocked.Exchange(ref this._isAlive, 0) != 1)
                return;
            this.Dispose(false);
        }
        public void Dispose()
        {
            // Swapping _isAlive to 0 lets only the first of Dispose and the finalizer proceed.
            if (Interlocked.Exchange(ref this._isAlive, 0) != 1)
                return;
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        [Browsable(false)]
        public bool IsDisposed
        {
            get
            {
                // CompareExchange with equal values acts as an atomic read: it writes 1 only where
                // 1 already is, so the stored value never changes.
                return Interlocked.CompareExchange(ref this._isAlive, 1, 1) == 0;
            }
        }

        [
        System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)
        ]
        protected int _isAlive = 1;
        #endregion
    }
}
