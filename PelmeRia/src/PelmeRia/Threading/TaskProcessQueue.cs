/*
 * Runs a pull-based work loop on threadCount thread-pool workers. Each worker repeatedly asks an
 * ITaskSource for a batch, passes it to an ITaskProcessor between the BeforeProcessTask and
 * AfterProcessTask events, and adds to the counters and rates. Start resets the counters and
 * queues the workers under syncRoot; Stop ends the run, and the last worker to leave raises
 * Stopped. Failures go to the TaskException event, whose TaskExceptionSwitch result decides
 * whether to go on, stop or rethrow. Delegate constructors wrap their handlers in
 * DefaultTaksSource and DefaultTaskProcessor.
 */
using PelmeRia.Diagnostics;
using System;
using System.ComponentModel;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security;
namespace PelmeRia.Threading
{
    public enum TaskExceptionSwitch
    {
        /// <summary>
        /// 未定义，如果原因是由TaskSource引起，则会继续执行，由TaskProcessor引起，则采用ExceptionSwitch的设置
        /// </summary>
        UnDefine=0,
        /// <summary>
        /// For a processor failure the batch still counts as processed; for a source failure the
        /// source is asked again.
        /// </summary>
        IgnoreException=1,
        /// <summary>
        /// Calls Stop, so every worker leaves at its next loop check; a batch that failed in the
        /// processor is not counted.
        /// </summary>
        StopTask=2,
        /// <summary>
        /// Rethrows on the worker thread, which ends that worker.
        /// </summary>
        ThrowException=3
    }
    public class TaskProcessQueue<T>:IDisposable
    {
        public delegate void ProcessTaskActionHandler(TaskProcessQueue<T> queue, IList<T> tasks);
        public delegate IList<T> GetTaskActionHandler(TaskProcessQueue<T> queue);
        public delegate TaskExceptionSwitch TaskExceptionEventHandler(TaskProcessQueue<T> queue, Exception ex, IList<T> task);
        // Fields
        private ITaskSource<T> taskSource;
        private ITaskProcessor<T> processor;
        /// <summary>
        /// Consulted only for processor failures, when the TaskException handler is absent or
        /// returns UnDefine.
        /// </summary>
        public TaskExceptionSwitch ExceptionSwitch= TaskExceptionSwitch.ThrowException;
        private int threadCount;
        private int curThreadCount;
        private object syncRoot = new object();
        /// <summary>
        /// volatile so workers see each Start's increment; a worker leaves once the value differs
        /// from the one it read.
        /// </summary>
        private volatile int generation;
        public long TaskCount;
        /// <summary>
        /// Total milliseconds spent inside GetTask across all workers, the divisor of TaskRate.
        /// </summary>
        private long GetTaskMill;
        public long ProcessedCount;
        /// <summary>
        /// watch1 times the whole run for AveProcessRate; watch2 times the current rate window and
        /// is also the lock that lets one worker at a time update the rates.
        /// </summary>
        public Stopwatch watch1 = new Stopwatch();
        public Stopwatch watch2 = new Stopwatch();
        public double CurProcessRate;
        public double AveProcessRate;
        public double TaskRate;
        private long lastWatchCount;
        /// <summary>
        /// Held reset while Start queues workers, so none fetches a task before Started has been
        /// raised.
        /// </summary>
        private ManualResetEvent waitStartEvt=new ManualResetEvent(false);
        // Methods
        public TaskProcessQueue(ITaskSource<T> taskSource, ProcessTaskActionHandler processAction, int threadCount)
            : this(taskSource, new DefaultTaskProcessor<T>(){ Action=processAction }, threadCount)
        {
        }

        /// <summary>
        /// The constructors differ only in whether source and processor come as interfaces or
        /// delegates; delegates are wrapped in the default adapters.
        /// </summary>
        public TaskProcessQueue(GetTaskActionHandler taskSourceAction, ProcessTaskActionHandler processAction, int threadCount)
            : this((ITaskSource<T>)new DefaultTaksSource<T>() { action = taskSourceAction }, new DefaultTaskProcessor<T>() { Action = processAction}, threadCount)
        {
        }
        public TaskProcessQueue(GetTaskActionHandler taskSourceAction, ITaskProcessor<T> processor, int threadCount)
            : this((ITaskSource<T>)new DefaultTaksSource<T>() { action = taskSourceAction }, processor, threadCount)
        {
        }

        /// <summary>
        /// Nothing runs until Start.
        /// </summary>
        public TaskProcessQueue(ITaskSource<T> taskSource, ITaskProcessor<T> processor, int threadCount)
        {
            this.taskSource = taskSource;
            this.threadCount = threadCount;
            this.processor = processor;
        }

        public void Start()
        {
            lock (this.syncRoot)
            {
                // A second Start while running is ignored; after Stop it can run again before old
                // workers finish, because they see the new generation and leave.
                if (this.Processing)
                {
                    return;
                }
                this._Processing = true;
                this.generation++;
                // -1 marks that no rate window has been taken yet, so the first window counts
                // everything processed so far.
                lastWatchCount = -1;
                ProcessedCount = 0;
                TaskCount = 0;
                this.watch1.Restart();
                this.watch2.Restart();
                this.waitStartEvt.Reset();
                for (int i = 0; i < this.threadCount; i++)
                {
                    // Raised before each worker is queued, so the count already includes a worker
                    // by the time it can exit and decrement.
                    Interlocked.Increment(ref this.curThreadCount);
                    ThreadPool.QueueUserWorkItem(s => this.Process());
                }
                this.OnStarted(EventArgs.Empty);
                this.waitStartEvt.Set();
            }
        }

        /// <summary>
        /// Only clears Processing, and workers exit after finishing their current batch. With
        /// waitForExit it polls every 500 ms after releasing the lock. Passing true from a callback
        /// running on a worker never returns, because that worker's count is only released after it
        /// leaves.
        /// </summary>
        public void Stop(bool waitForExit=false)
        {
            lock (this.syncRoot)
            {
                if (!this.Processing)
                {
                    return;
                }
                this._Processing = false;
            }
            if (!waitForExit)
                return;
            while (this.curThreadCount > 0)
            {
                Thread.Sleep(500);
            }
        }

        private void Process()
        {
            waitStartEvt.WaitOne();
            // Captured once; a later Start changes generation and makes this worker leave at its
            // next loop check.
            int gen = this.generation;
            try
            {
                IList<T> tasks=null;
                while (this.Processing && gen == this.generation)
                {
                    // Times only the GetTask call, for GetTaskMill.
                    var stoptest = new Stopwatch();
                    stoptest.Start();

                    try
                    {
                        tasks = this.taskSource.GetTask(this);
                    }
                    catch (Exception ex)
                    {
                        // A source failure never consults ExceptionSwitch; only the handler's
                        // result counts. IgnoreException, or no handler (UnDefine), retries the
                        // source. StopTask ends this worker and clears Processing for all workers.
                        var switch2=this.OnTaskException(ex,null);
                        switch (switch2)
                        {
                            case TaskExceptionSwitch.UnDefine:
                            case TaskExceptionSwitch.IgnoreException:
                                continue;
                            case TaskExceptionSwitch.StopTask:
                                this.Stop(false);
                                return;
                            case TaskExceptionSwitch.ThrowException:
                                // The exception leaves the thread-pool work item unhandled; the
                                // finally below still releases this worker's count.
                                throw ex;
                        }
                    }
                    stoptest.Stop();

                    // A null batch ends only this worker; the last one to leave clears Processing.
                    if (tasks == null)
                    {
                        break;
                    }
                    // TaskCount counts batches as fetched and ProcessedCount only after success,
                    // so their difference covers batches in flight or failed.
                    Interlocked.Add(ref this.TaskCount, tasks.Count);
                    Interlocked.Add(ref this.GetTaskMill, stoptest.ElapsedMilliseconds);
                    try
                    {
                        this.OnBeforeProcessTask(tasks);
                        this.processor.ProcessTask(this, tasks);
                        this.OnAfterProcessTask(tasks);
                    }
                    catch (Exception ex)
                    {
                        var switch2 = this.OnTaskException(ex, tasks);
                        // UnDefine from the handler means no decision, so the queue-wide
                        // ExceptionSwitch applies; IgnoreException matches no case and the batch
                        // is counted as processed.
                        if (switch2 == TaskExceptionSwitch.UnDefine)
                            switch2 = this.ExceptionSwitch;
                        switch (switch2)
                        {
                            case TaskExceptionSwitch.StopTask:
                                this.Stop(false);
                                // continue skips the ProcessedCount update for the failed batch,
                                // and the loop condition then ends the worker because Processing
                                // is now false.
                                continue;
                            case TaskExceptionSwitch.UnDefine:
                            case TaskExceptionSwitch.ThrowException:
                                throw ex;
                        }
                    }
                    Interlocked.Add(ref this.ProcessedCount, tasks.Count);

                    // TryEnter lets one worker update the rates while the others skip instead of
                    // waiting.
                    if (Monitor.TryEnter(watch2))
                    {
                        try
                        {
                            // Example: 3000 processed in total, 1000 at the previous window, 1250
                            // ms elapsed gives CurProcessRate 2000 / 1250 * 1000 = 1600 per
                            // second.
                            if (watch2.ElapsedMilliseconds >= 1000)
                            {
                                long cur;
                                if (lastWatchCount == -1)
                                    cur = ProcessedCount;
                                else
                                    cur = ProcessedCount - lastWatchCount;
                                lastWatchCount = ProcessedCount;
                                this.CurProcessRate = (double)cur / watch2.ElapsedMilliseconds * 1000;
                                watch2.Restart();
                                this.AveProcessRate = (double)ProcessedCount / watch1.ElapsedMilliseconds * 1000;
                                // Tasks fetched per second spent in GetTask; the division is in
                                // double, so a zero GetTaskMill gives Infinity or NaN rather than
                                // an exception.
                                this.TaskRate = (double)TaskCount / GetTaskMill * 1000;
                            }
                        }
                        finally
                        {
                            Monitor.Exit(watch2);
                        }
                    }
                }
            }

            finally
            {
                // The last worker to leave clears Processing, so Start works again, and raises
                // Stopped, whether it left through Stop, a null batch or an exception.
                if (Interlocked.Decrement(ref this.curThreadCount) == 0)
                {
                    this._Processing = false;
                    OnStopped(EventArgs.Empty);
                }
            }
        }

        // Events
        [Description("在处理任务之前引发")]
        public event ProcessTaskActionHandler BeforeProcessTask;
        /// <summary>
        /// Runs on the worker thread before the processor; an exception from a handler takes the
        /// same TaskException path as a processor failure.
        /// </summary>
        protected virtual void OnBeforeProcessTask(IList<T> tasks)
        {
            if (this.BeforeProcessTask != null)
            {
                this.BeforeProcessTask(this, tasks);
            }
        }

        [Description("Task执行完毕后引发")]
        public event ProcessTaskActionHandler AfterProcessTask;
        /// <summary>
        /// Runs only after the processor has returned without throwing.
        /// </summary>
        protected virtual void OnAfterProcessTask(IList<T> task)
        {
            if (this.AfterProcessTask != null)
            {
                this.AfterProcessTask(this, task);
            }
        }

        [Description("任务停止后引发")]
        public event EventHandler Stopped;

        /// <summary>
        /// Raised on the thread of the last worker to leave, not on the thread that called Stop.
        /// </summary>
        protected virtual void OnStopped(EventArgs e)
        {
            if (this.Stopped != null)
                this.Stopped(this, e);
        }

        [Description("启动任务时引发")]
        public event EventHandler Started;

        /// <summary>
        /// Raised inside Start while syncRoot is held, before any worker can fetch a task.
        /// </summary>
        protected virtual void OnStarted(EventArgs e)
        {
            if (this.Started != null)
                this.Started(this, e);
        }
        
        [Description("当执行任务过程中出现异常时引发,默认情况下如果不注册此事件，出现异常时会被捕获并忽略,如果参数task为空则说明在读取task时出现异常")]
        public event TaskExceptionEventHandler TaskException;
        /// <summary>
        /// With several subscribers, the result of the last one invoked is used, as with any
        /// multicast delegate.
        /// </summary>
        protected virtual TaskExceptionSwitch OnTaskException(Exception ex, IList<T> tasks)
        {
            if (this.TaskException != null)
                return this.TaskException(this, ex, tasks);
            return TaskExceptionSwitch.UnDefine;
        }
        bool _Processing;

        [Description("true＝正在执行任务"), Browsable(true)]
        public bool Processing
        {
            get { return _Processing; }
        }

        #region Dispose
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stop is called without waiting, so workers may still be running when Dispose
                // returns.
                this.Stop();
                this.taskSource = null;
                this.Started = null;
                this.Stopped = null;
                this.BeforeProcessTask = null;
                this.AfterProcessTask = null;
                this.TaskException = null;
            }
        }
        ~TaskProcessQueue()
        {
            // Only the first of the finalizer and Dispose passes; the finalizer path releases
            // nothing.
            if (Interlocked.Exchange(ref this._isAlive, 0) != 1)
                return;
            this.Dispose(false);
        }

        public void Dispose()
        {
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
                // Atomic read of _isAlive; 0 means disposed.
                return Interlocked.CompareExchange(ref this._isAlive, 1, 1) == 0;
            }
        }

        [
        System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)
        ]
        protected int _isAlive = 1;
        #endregion

    }  


    /// <summary>
    /// Fixes T to object; each constructor passes its arguments unchanged to the matching base
    /// constructor.
    /// </summary>
    public class TaskProcessQueue : TaskProcessQueue<object>
    {
        public TaskProcessQueue(GetTaskActionHandler taskSourceAction, ProcessTaskActionHandler processAction, int threadCount)
            : base(taskSourceAction, processAction, threadCount)
        {
        }
        public TaskProcessQueue(ITaskSource taskSource, ProcessTaskActionHandler processAction, int threadCount)
            : base(taskSource, processAction, threadCount)
        {
        }
        public TaskProcessQueue(GetTaskActionHandler taskSourceAction, ITaskProcessor processor, int threadCount)
            : base(taskSourceAction, processor, threadCount)
        {
        }
        public TaskProcessQueue(ITaskSource<object> taskSource, ITaskProcessor processor, int threadCount)
            : base(taskSource, processor, threadCount)
        {
        }
    }

    class DefaultTaksSource<T> : ITaskSource<T>
    {
        internal TaskProcessQueue<T>.GetTaskActionHandler action;

        /// <summary>
        /// A missing delegate returns null, which makes the calling worker leave its loop.
        /// </summary>
        public IList<T> GetTask(TaskProcessQueue<T> queue)
        {
            if (this.action != null)
                return this.action(queue);
            return null;
        }
    }
    class DefaultTaskProcessor<T> : ITaskProcessor<T>
    {
        internal TaskProcessQueue<T>.ProcessTaskActionHandler Action;

        /// <summary>
        /// A missing delegate does nothing, so the batch still counts as processed.
        /// </summary>
        public void ProcessTask(TaskProcessQueue<T> queue, IList<T> tasks)
        {
            if (this.Action != null)
                this.Action(queue,tasks);
        }
    }
}
