/*
 * Runs a dedicated STA thread with its own Windows Forms message loop and marshals calls onto it.
 * Start creates a hidden form on that thread and blocks until the loop can take posts. Invoke,
 * CreateInstance and synchronous InvokeContext wrap a delegate or reflected method in a
 * MessagePumpSyncContext and Send it; the async variants Post it through the form's BeginInvoke.
 * Execute runs on the pump thread, records the result or error, then either wakes the waiting
 * caller or runs the callback. Stop posts ExitThread and joins the thread for up to five seconds.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace PelmeRia.WinForm
{
    /// <summary>
    /// 消息泵：一个运行自己消息循环的线程，MP 交给它的调用（MessagePumpSyncContext）都在这个线程上执行。
    /// 同步调用等待结果（异常在调用线程上重新抛出），异步调用完成后在泵线程上调用回调。
    /// </summary>
    public class MessagePump
    {
        /// <summary>
        /// Set only after a successful start and cleared by Stop; Send and Post treat null as not
        /// running.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// Created on the pump thread; its BeginInvoke posts into the pump's message loop.
        /// </summary>
        private PumpForm marshal;
        private ApplicationContext context;
        /// <summary>
        /// The pump thread writes this before setting the ready event, and Start reads it only
        /// after the wait, so the event orders the write before the read.
        /// </summary>
        private Exception startError;
        /// <summary>
        /// Tick count at the last ResetWait; IsWaitTimeout compares against it with wrap-around
        /// arithmetic.
        /// </summary>
        private volatile int waitStart;
        private volatile int waitMillSecs;

        /// <summary>
        /// 启动泵线程，等它的消息循环可以接收调用后返回
        /// </summary>
        public void Start()
        {
            // A second Start while running does nothing; after Stop a new thread can be started.
            if (thread != null)
                return;
            using (ManualResetEvent ready = new ManualResetEvent(false))
            {
                Thread t = new Thread(delegate() { Run(ready); });
                t.Name = "MessagePump";
                t.IsBackground = true;
                // Windows Forms windows need an STA thread, and the apartment must be set before
                // the thread starts.
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                // Blocks until Run has either created the window or recorded its failure; the
                // using disposes the event only after this wait.
                ready.WaitOne();
                if (startError != null)
                    throw new InvalidOperationException("消息泵启动失败", startError);
                // Assigned only after the handshake, so Post never sees a thread whose window does
                // not exist yet.
                thread = t;
            }
        }

        private void Run(ManualResetEvent ready)
        {
            try
            {
                marshal = new PumpForm();
                // Reading Handle creates the window on this thread, so this thread owns it.
                IntPtr handle = marshal.Handle;
                // The context treats marshal as its main form, so closing that form would also end
                // Application.Run.
                context = new ApplicationContext(marshal);
            }
            catch (Exception e)
            {
                startError = e;
                ready.Set();
                return;
            }
            ready.Set();
            // Blocks for the thread's life and returns after ExitThread; the hidden form is then
            // disposed on the thread that owns it.
            Application.Run(context);
            marshal.Dispose();
        }

        /// <summary>
        /// The loop's main form, never shown. Ending the loop through its context posts the quit
        /// message to this form's thread only (Mono's Application.ExitThread may post it to the
        /// first UI thread instead).
        /// </summary>
        class PumpForm : Form
        {
            /// <summary>
            /// Ignores the requested visibility, so the pump's window never appears.
            /// </summary>
            protected override void SetVisibleCore(bool value)
            {
                base.SetVisibleCore(false);
            }
        }

        /// <summary>
        /// 结束消息循环（最多等5秒）
        /// </summary>
        public void Stop()
        {
            // The local copy lets Stop clear the field first, so later Send or Post calls fail as
            // not started.
            Thread t = thread;
            if (t == null)
                return;
            thread = null;
            // Posted, not called, so ExitThread runs on the pump thread itself.
            marshal.BeginInvoke(new MethodInvoker(context.ExitThread));
            // A thread joining itself would deadlock, so a Stop made from a pumped call only posts
            // the exit.
            if (t != Thread.CurrentThread)
                t.Join(5000);
        }

        /// <summary>
        /// Blocks until the delegate has run on the pump thread, then returns its result or
        /// rethrows its exception.
        /// </summary>
        public object Invoke(Delegate function, object[] parms)
        {
            MessagePumpSyncContext sync = new MessagePumpSyncContext();
            sync.Function = function;
            sync.Args = parms;
            return Send(sync);
        }

        /// <summary>
        /// Returns at once; the callback receives the finished context (Result, or Error and ex) on
        /// the pump thread.
        /// </summary>
        public void InvokeAsync(Delegate function, object[] parms, MPInvoeAsyncCallback callback)
        {
            MessagePumpSyncContext sync = new MessagePumpSyncContext();
            sync.Function = function;
            sync.Args = parms;
            sync.Callback = callback;
            Post(sync);
        }

        /// <summary>
        /// Fire-and-forget by name, with no callback; the overload is chosen from the argument
        /// types.
        /// </summary>
        public void InvokeAsync(object target, string methodName, object[] parms)
        {
            InvokeContext(target, target.GetType(), methodName, parms, null, true, null);
        }

        /// <summary>
        /// 按名称调用 targetType 的公共方法：target 为null时只找静态方法；parmTypes 为null时按参数个数与实参类型选择。
        /// 异步时返回null，找不到方法时抛出 MissingMethodException。
        /// </summary>
        public object InvokeContext(object target, Type targetType, string methodName, object[] parms, Type[] parmTypes, bool async, MPInvoeAsyncCallback callback)
        {
            // Null arguments mean a call with no parameters.
            if (parms == null)
                parms = new object[] { };
            BindingFlags flags = BindingFlags.Public | BindingFlags.Static;
            if (target != null)
                flags |= BindingFlags.Instance;
            MethodInfo method;
            if (parmTypes != null)
                method = targetType.GetMethod(methodName, flags, null, parmTypes, null);
            else
                method = targetType.GetMethods(flags).FirstOrDefault(m => m.Name == methodName && Accepts(m.GetParameters(), parms));
            if (method == null)
                throw new MissingMethodException(targetType.FullName, methodName);

            MessagePumpSyncContext sync = new MessagePumpSyncContext();
            sync.Method = method;
            sync.Target = target;
            sync.Args = parms;
            sync.Callback = callback;
            if (!async)
                return Send(sync);
            Post(sync);
            return null;
        }

        private static bool Accepts(ParameterInfo[] parameters, object[] args)
        {
            if (parameters.Length != args.Length)
                return false;
            for (int i = 0; i < args.Length; i++)
            {
                Type type = parameters[i].ParameterType;
                // A null argument fits a reference type or Nullable<T> but not a plain value type:
                // null for int fails, for int? or string it passes. A non-null argument must be an
                // instance of the parameter type, so an int does not match a long parameter.
                if (args[i] == null ? type.IsValueType && Nullable.GetUnderlyingType(type) == null : !type.IsInstanceOfType(args[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 在泵线程上创建实例（例如要在泵线程上运行的窗体）
        /// </summary>
        public object CreateInstance(Type type, object[] parms)
        {
            // Running through Invoke makes windows created by the constructor belong to the pump
            // thread. A constructor exception reaches the caller as Activator's
            // TargetInvocationException, because Execute unwraps only the DynamicInvoke layer.
            return Invoke(new Func<object>(delegate() { return Activator.CreateInstance(type, parms); }), new object[] { });
        }

        /// <summary>
        /// 重新开始等待计时，IsWaitTimeout 在 millSecs 毫秒后为true
        /// </summary>
        public void ResetWait(int millSecs)
        {
            waitMillSecs = millSecs;
            waitStart = Environment.TickCount;
        }

        public bool IsWaitTimeout()
        {
            // Unchecked subtraction stays correct when TickCount wraps from int.MaxValue to
            // negative: start 2147483000 and now -2147483000 give 1296 ms elapsed.
            return unchecked(Environment.TickCount - waitStart) > waitMillSecs;
        }

        /// <summary>
        /// Runs the call and waits for it. From the pump thread itself it runs at once.
        /// </summary>
        private object Send(MessagePumpSyncContext sync)
        {
            // The context and its event are disposed when Send returns or throws; Execute never
            // disposes contexts that carry an event.
            using (sync)
            {
                sync.evt = new ManualResetEvent(false);
                Thread t = thread;
                // Posting from the pump thread and then waiting would deadlock, since the loop
                // could never run the call.
                if (t == Thread.CurrentThread)
                    Execute(sync);
                else
                {
                    Post(sync);
                    // A pump that has ended will never answer.
                    while (!sync.evt.WaitOne(1000))
                    {
                        if (t == null || !t.IsAlive)
                            throw new InvalidOperationException("消息泵已停止");
                    }
                }
                if (sync.Error)
                    ExceptionDispatchInfo.Capture(sync.ex).Throw();
                return sync.Result;
            }
        }

        private void Post(MessagePumpSyncContext sync)
        {
            // Checked before marshal is used, so calls before Start or after Stop fail at once.
            if (thread == null)
                throw new InvalidOperationException("消息泵未启动");
            // BeginInvoke queues the call into the pump's message loop and returns without
            // waiting.
            marshal.BeginInvoke(new Action<MessagePumpSyncContext>(Execute), new object[] { sync });
        }

        /// <summary>
        /// On the pump thread. A waiting caller is woken through evt; an async call ends with its
        /// callback, and its context is disposed after it.
        /// </summary>
        private static void Execute(MessagePumpSyncContext sync)
        {
            try
            {
                // Delegate calls go through DynamicInvoke; reflected calls go through
                // MethodInfo.Invoke with Target, which is null for static methods.
                if (sync.Function != null)
                    sync.Result = sync.Function.DynamicInvoke(sync.Args);
                else
                    sync.Result = sync.Method.Invoke(sync.Target, sync.Args);
            }
            catch (TargetInvocationException e)
            {
                // Both invoke paths wrap the callee's exception, so the inner exception is stored
                // and callers see the real error.
                sync.Error = true;
                sync.ex = e.InnerException;
            }
            catch (Exception e)
            {
                sync.Error = true;
                sync.ex = e;
            }
            // A synchronous caller owns the context and disposes it after waking, so Execute must
            // not touch it after Set.
            if (sync.evt != null)
            {
                sync.evt.Set();
                return;
            }
            try
            {
                if (sync.Callback != null)
                    sync.Callback(sync);
            }
            finally
            {
                // The context is disposed even if the callback throws; that exception then escapes
                // Execute.
                sync.Dispose();
            }
        }
    }
}
