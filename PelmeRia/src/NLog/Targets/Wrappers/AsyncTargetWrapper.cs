using System;
using NLog.Internal;
using NLog.Common;
using System.Collections;
using System.Threading;
using System.ComponentModel;
using NLog.Config;
namespace NLog.Targets.Wrappers
{
    using NLog.Internal;

    /// <summary>
    /// Asynchronous target wrapper which allows the wrapped target to process 
    /// log entries in a separate thread.
    /// </summary>
    /// <seealso href="http://nlog-project.org/wiki/AsyncWrapper_target">Documentation on NLog Wiki</seealso>
    [NotSupportedRuntime(Framework = RuntimeFramework.DotNetCompactFramework)]
    [Target("AsyncWrapper", IsWrapper=true)]
    public class AsyncTargetWrapper : WrapperTargetBase
    {
        private int _batchSize = 100;
        private int _timeToSleepBetweenBatches = 50;
        private object _inLazyWriterMonitor = new object();
        private bool _flushAll = false;
        private System.Threading.Timer _lazyWriterTimer = null;
        /// <summary>
        /// QueueLimit and OverflowAction write straight into this queue, so changing them affects
        /// the next Enqueue.
        /// </summary>
        private AsyncRequestQueue _lazyWriterRequestQueue = new AsyncRequestQueue(10000, AsyncTargetWrapperOverflowAction.Discard);

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncTargetWrapper" /> class.
        /// </summary>
        public AsyncTargetWrapper()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncTargetWrapper" /> class.
        /// </summary>
        /// <param name="wrappedTarget">The wrapped target.</param>
        public AsyncTargetWrapper(Target wrappedTarget)
        {
            WrappedTarget = wrappedTarget;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncTargetWrapper" /> class.
        /// </summary>
        /// <param name="wrappedTarget">The wrapped target.</param>
        public AsyncTargetWrapper(Target wrappedTarget, int queueLimit, AsyncTargetWrapperOverflowAction overflowAction)
        {
            WrappedTarget = wrappedTarget;
            QueueLimit = queueLimit;
            OverflowAction = overflowAction;
        }

        /// <summary>
        /// Initializes this instance by starting the background thread.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            StartLazyWriterTimer();
        }

        /// <summary>
        /// Closes this instance by stopping the background thread.
        /// </summary>
        protected internal override void Close()
        {
            // Stopping comes first so pending events reach the wrapped target while it is still
            // open.
            StopLazyWriterThread();
            base.Close();
        }

        /// <summary>
        /// Gets or sets the number of log events that should be processed in a batch 
        /// by the lazy writer thread.
        /// </summary>
        [System.ComponentModel.DefaultValue(100)]
        public int BatchSize
        {
            get { return _batchSize; }
            set { _batchSize = value; }
        }


        /// <summary>
        /// Gets or sets the time in milliseconds to sleep between batches.
        /// </summary>
        [System.ComponentModel.DefaultValue(50)]
        public int TimeToSleepBetweenBatches
        {
            get { return _timeToSleepBetweenBatches; }
            set { _timeToSleepBetweenBatches = value; }
        }

        /// <summary>
        /// Lazy writer thread timer procedure.
        /// </summary>
        /// <param name="state">State object (unused).</param>
        private void LazyWriterTimerCallback(object state)
        {
            // Timer ticks can overlap, so this lock makes a tick that fires during a slow batch
            // wait here instead of writing concurrently.
            lock (_inLazyWriterMonitor)
            {
                try
                {
                    // A normal tick writes at most one batch of BatchSize. Once _flushAll is set
                    // by Flush it is never cleared, so from then on every tick drains the whole
                    // queue.
                    do
                    {
                        ArrayList pendingEvents = RequestQueue.DequeueBatch(BatchSize);

                        try
                        {
                            if (pendingEvents.Count == 0)
                            {
                                break;
                            }
                            LogEventInfo[] logEventInfoArray = (LogEventInfo[])pendingEvents.ToArray(typeof(LogEventInfo));
                            WrappedTarget.Write(logEventInfoArray);
                        }
                        finally
                        {
                            // This runs even for an empty or failed batch, so the in-flight count
                            // always goes back to zero.
                            RequestQueue.BatchProcessed(pendingEvents);
                        }
                    } while (_flushAll);
                }
                catch (Exception exception)
                {
                    // An exception from the wrapped target is logged and swallowed. That batch is
                    // lost, and the timer keeps running.
                    InternalLogger.Error("Error in lazy writer timer procedure: {0}", exception);
                }
            }
        }

        /// <summary>
        /// Adds the log event to asynchronous queue to be processed by
        /// the lazy writer thread.</summary>
        /// <param name="logEvent">The log event.</param>
        /// <remarks>
        /// The <see cref="AsyncTargetWrapper" /> aliases the ordinary
        /// <see cref="Target.Write(LogEventInfo)" /> method by using the
        /// asynchronous queue.
        /// </remarks>
        protected internal override void Write(LogEventInfo logEvent)
        {
            // Volatile layouts are rendered here on the logging thread, before the event is handed
            // to the timer thread.
            WrappedTarget.PrecalculateVolatileLayouts(logEvent);
            RequestQueue.Enqueue(logEvent);
        }

        /// <summary>
        /// Gets the queue of lazy writer thread requests.
        /// </summary>
        protected AsyncRequestQueue RequestQueue
        {
            get
            {
                return this._lazyWriterRequestQueue;
            }
        }

        /// <summary>
        /// Gets or sets the action to be taken when the lazy writer thread request queue count
        /// exceeds the set limit.
        /// </summary>
        [System.ComponentModel.DefaultValue("Discard")]
        public AsyncTargetWrapperOverflowAction OverflowAction
        {
            get { return this._lazyWriterRequestQueue.OnOverflow; }
            set { this._lazyWriterRequestQueue.OnOverflow = value; }
        }

        /// <summary>
        /// Gets or sets the limit on the number of requests in the lazy writer thread request queue.
        /// </summary>
        [System.ComponentModel.DefaultValue(10000)]
        public int QueueLimit
        {
            get { return this._lazyWriterRequestQueue.RequestLimit; }
            set { this._lazyWriterRequestQueue.RequestLimit = value; }
        }

        #region AsyncRequestQueue class
        public class AsyncRequestQueue
        {
            private Queue _queue = new Queue();
            private int _batchedItems = 0;
            private AsyncTargetWrapperOverflowAction _overflowAction = AsyncTargetWrapperOverflowAction.Discard;
            private int _requestLimit = 10000;

            public AsyncRequestQueue(int requestLimit, AsyncTargetWrapperOverflowAction overflowAction)
            {
                this._requestLimit = requestLimit;
                this._overflowAction = overflowAction;
            }

            public int RequestLimit
            {
                get { return this._requestLimit; }
                set { this._requestLimit = value; }
            }

            public AsyncTargetWrapperOverflowAction OnOverflow
            {
                get { return this._overflowAction; }
                set { this._overflowAction = value; }
            }

            public void Enqueue(object o)
            {
                lock (this)
                {
                    // Discard silently drops the new event, Grow ignores the limit, and Block
                    // waits for room.
                    if (this._queue.Count >= this.RequestLimit)
                    {
                        switch (this.OnOverflow)
                        {
                            case AsyncTargetWrapperOverflowAction.Discard:
                                return;

                            case AsyncTargetWrapperOverflowAction.Grow:
                                break;

                            case AsyncTargetWrapperOverflowAction.Block:
                                // Monitor.Wait releases the lock until DequeueBatch pulses. The
                                // loop rechecks the count because another writer may have filled
                                // the freed room first.
                                while (this._queue.Count >= this.RequestLimit)
                                {
                                    InternalLogger.Debug("Blocking...");
                                    if (Monitor.Wait(this))
                                    {
                                        InternalLogger.Debug("Entered critical section.");
                                    }
                                    else
                                    {
                                        InternalLogger.Debug("Failed to enter critical section.");
                                    }
                                }
                                InternalLogger.Debug("Limit ok.");
                                break;
                        }
                    }

                    this._queue.Enqueue(o);
                }
            }

            public ArrayList DequeueBatch(int count)
            {
                var resultEvents = new ArrayList();
                int i;
                lock (this)
                {
                    for (i = 0; i < count; ++i)
                    {
                        if (_queue.Count <= 0)
                        {
                            break;
                        }

                        object o = _queue.Dequeue();
                        resultEvents.Add(o);
                    }

                    // Only Block mode has waiting writers, so only Block mode wakes them.
                    if (this.OnOverflow == AsyncTargetWrapperOverflowAction.Block)
                        Monitor.PulseAll(this);
                }

                // UnprocessedRequestCount includes this in-flight batch until BatchProcessed
                // resets the count.
                _batchedItems = resultEvents.Count;

                return resultEvents;
            }

            public void BatchProcessed(ArrayList batch)
            {
                _batchedItems = 0;
            }

            public void Clear()
            {
                lock (this)
                {
                    _queue.Clear();
                }
            }

            public int RequestCount
            {
                get
                {
                    return _queue.Count;
                }
            }

            public int UnprocessedRequestCount
            {
                get
                {
                    return _queue.Count + _batchedItems;
                }
            }
        }
        #endregion

        #region AsyncThread

        protected virtual void StartLazyWriterTimer()
        {
            // Events queued before Initialize are dropped here.
            this._lazyWriterRequestQueue.Clear();
            InternalLogger.Debug("Starting lazy writer timer...");

            // The first tick runs immediately, then every TimeToSleepBetweenBatches ms. Changing
            // that property later takes effect only when Flush re-arms the timer.
            _lazyWriterTimer = new Timer(new TimerCallback(this.LazyWriterTimerCallback), null, 0, this.TimeToSleepBetweenBatches);
        }

        protected virtual void StopLazyWriterThread()
        {
            if (this._lazyWriterTimer != null)
            {
                // Flushing before stopping delivers the queued events. Clear then drops anything
                // logged during shutdown.
                this.Flush();
                this._lazyWriterTimer.Change(0, 0);
                _lazyWriterTimer.Dispose();
                this._lazyWriterTimer = null;
                this._lazyWriterRequestQueue.Clear();
            }
        }

        public override void Flush(TimeSpan timeout)
        {
            // The timer is paused so no new tick starts, and the lock waits for a running tick to
            // finish. Monitor is re-entrant, so the callback's own lock does not deadlock.
            _lazyWriterTimer.Change(Timeout.Infinite, Timeout.Infinite);
            lock (_inLazyWriterMonitor)
            {
                this._flushAll = true;
                this.LazyWriterTimerCallback(null);
            }
            _lazyWriterTimer.Change(TimeToSleepBetweenBatches, TimeToSleepBetweenBatches);
        }  
        #endregion
    }
}
