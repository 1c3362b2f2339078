/*
 * Offers a static facade over one shared MessagePump that runs a delegate, or a method looked up
 * by name on an object or a type. Invoke returns the result, and InvokeAsync takes an optional
 * MPInvoeAsyncCallback. The typed Action, ActionAsync, Func and FuncAsync overloads only pack
 * their arguments into an object array in parameter order and forward to Invoke or InvokeAsync.
 * Most name-based overloads call InvokeContext with a flag that is true for InvokeAsync and false
 * for every Invoke. MessagePumpSyncContext holds one call's delegate or method, arguments,
 * outcome, wait event and callback, and disposes its event on the first Dispose.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;

namespace PelmeRia.WinForm
{
    /// <summary>
    /// Callback for asynchronous calls. It receives the MessagePumpSyncContext of the call, whose
    /// Result, Error and ex fields hold the outcome.
    /// </summary>
    public delegate void MPInvoeAsyncCallback(MessagePumpSyncContext sync);
    
    /// <summary>
    /// Every member is static and forwards to the one shared Instance, so MP itself keeps no
    /// per-call state.
    /// </summary>
    public class MP
    {
        /// <summary>
        /// The single pump that every member uses. It is assigned only in the static constructor.
        /// </summary>
        private static MessagePump Instance;

        /// <summary>
        /// The runtime runs this before the first use of any MP member, so the pump is started
        /// before any call is forwarded. An exception here surfaces as TypeInitializationException,
        /// and MP stays unusable for the rest of the AppDomain.
        /// </summary>
        static MP()
        {
            Instance = new MessagePump();
            Instance = new MessagePump();
            Instance.Start();
        }

        public static object Invoke(Delegate function, object[] parms)
        {
            // Returns the pump's result as a plain object. The Func overloads are the ones that
            // cast it to a type.
            return Instance.Invoke(function, parms);
        }

        /// <summary>
        /// Shared entry point for every typed ActionAsync and FuncAsync overload. The callback
        /// defaults to null, and the overloads without a callback leave it null.
        /// </summary>
        public static void InvokeAsync(Delegate function,object[] parms, MPInvoeAsyncCallback callback = null)
        {
            Instance.InvokeAsync(function, parms,callback);
        }
        
        /// <summary>
        /// 方法API
        /// </summary>
        /// <param name="function"></param>
        public static void Action(VoidMethodInvoker function)
        {
            // An empty array stands for a call with no arguments.
            Invoke(function, new object[] { });
        }
        /// <summary>
        /// Each Action overload boxes its arguments into an object array in parameter order. For
        /// example, Action(f, 1, "a") sends {1, "a"}. The result of Invoke is discarded.
        /// </summary>
        public static void Action<T>(Action<T> function, T parm)
        {
            Invoke(function, new object[] { parm });
        }
        public static void Action<T1, T2>(Action<T1, T2> function, T1 t1, T2 t2)
        {
            Invoke(function, new object[] { t1,t2 });
        }
        public static void Action<T1, T2, T3>(Action<T1, T2, T3> function, T1 t1, T2 t2, T3 t3)
        {
            Invoke(function, new object[] { t1, t2, t3 });
        }
        public static void Action<T1, T2, T3, T4>(Action<T1, T2, T3, T4> function, T1 t1, T2 t2, T3 t3, T4 t4)
        {
            Invoke(function, new object[] { t1, t2, t3, t4 });
        }
        public static void Action<T1, T2, T3, T4, T5>(Action<T1, T2, T3, T4, T5> function, T1 t1, T2 t2, T3 t3, T4 t4,T5 t5)
        {
            Invoke(function, new object[] { t1, t2, t3, t4, t5 });
        }
        public static void Action<T1, T2, T3, T4, T5, T6>(Action<T1, T2, T3, T4, T5, T6> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6)
        {
            Invoke(function, new object[] { t1, t2, t3, t4, t5, t6 });
        }
        public static void Action<T1, T2, T3, T4, T5, T6, T7>(Action<T1, T2, T3, T4, T5, T6,T7> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7)
        {
            Invoke(function, new object[] { t1, t2, t3, t4, t5, t6, t7 });
        }
        /// <summary>
        /// Eight arguments is the largest arity offered by Action, ActionAsync, Func and FuncAsync
        /// here. Methods with more parameters need a name-based Invoke with an explicit array.
        /// </summary>
        public static void Action<T1, T2, T3, T4, T5, T6, T7, T8>(Action<T1, T2, T3, T4, T5, T6, T7, T8> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8)
        {
            Invoke(function, new object[] { t1, t2, t3, t4, t5, t6, t7, t8 });
        }
        /// <summary>
        /// 异步方法
        /// </summary>
        /// <param name="function"></param>
        public static void ActionAsync(VoidMethodInvoker function)
        {
            // No callback is passed, so the call's context never reaches the caller through this
            // overload.
            InvokeAsync(function, new object[] { });
        }
        public static void ActionAsync<T1>(Action<T1> function, T1 t1)
        {
            InvokeAsync(function, new object[] { t1 });
        }
        public static void ActionAsync<T1, T2>(Action<T1, T2> function, T1 t1, T2 t2)
        {
            InvokeAsync(function, new object[] { t1, t2 });
        }
        public static void ActionAsync<T1, T2, T3>(Action<T1, T2, T3> function, T1 t1, T2 t2,T3 t3)
        {
            InvokeAsync(function, new object[] { t1, t2, t3});
        }
        public static void ActionAsync<T1, T2, T3, T4>(Action<T1, T2, T3, T4> function, T1 t1, T2 t2, T3 t3,T4 t4)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4 });
        }
        public static void ActionAsync<T1, T2, T3, T4, T5>(Action<T1, T2, T3, T4, T5> function, T1 t1, T2 t2, T3 t3, T4 t4,T5 t5)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5 });
        }
        public static void ActionAsync<T1, T2, T3, T4, T5, T6>(Action<T1, T2, T3, T4, T5, T6> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5,T6 t6)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5, t6 });
        }
        public static void ActionAsync<T1, T2, T3, T4, T5, T6, T7>(Action<T1, T2, T3, T4, T5, T6, T7> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5, t6, t7 });
        }
        public static void ActionAsync<T1, T2, T3, T4, T5, T6, T7, T8>(Action<T1, T2, T3, T4, T5, T6, T7, T8> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7,T8 t8)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5, t6, t7, t8 });
        }
        /// <summary>
        /// These overloads pass the callback through, so the caller receives the call's
        /// MessagePumpSyncContext.
        /// </summary>
        public static void ActionAsync<T1>(VoidMethodInvoker function, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { },callback);
        }
        public static void ActionAsync<T1>(Action<T1> function, T1 t1, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1},callback);
        }
        public static void ActionAsync<T1, T2>(Action<T1, T2> function, T1 t1, T2 t2, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1, t2 },callback);
        }
        public static void ActionAsync<T1, T2, T3>(Action<T1, T2, T3> function, T1 t1, T2 t2, T3 t3, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1, t2, t3 },callback);
        }
        public static void ActionAsync<T1, T2, T3, T4>(Action<T1, T2, T3, T4> function, T1 t1, T2 t2, T3 t3, T4 t4, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4 }, callback);
        }
        public static void ActionAsync<T1, T2, T3, T4, T5>(Action<T1, T2, T3, T4, T5> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5 }, callback);
        }
        public static void ActionAsync<T1, T2, T3, T4, T5, T6>(Action<T1, T2, T3, T4, T5, T6> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5, t6 }, callback);
        }
        public static void ActionAsync<T1, T2, T3, T4, T5, T6, T7>(Action<T1, T2, T3, T4, T5, T6, T7> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5, t6, t7 }, callback);
        }
        public static void ActionAsync<T1, T2, T3, T4, T5, T6, T7, T8>(Action<T1, T2, T3, T4, T5, T6, T7, T8> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5, t6, t7, t8 }, callback);
        }
        /// <summary>
        /// Func委托API
        /// </summary>
        /// <param name="function"></param>
        /// <returns></returns>
        public static T Func<T>(Func<T> function)
        {
            // Each Func overload casts the returned object back to T. If T is a value type and the
            // result is null, the unboxing throws NullReferenceException. A result of another type
            // throws InvalidCastException.
            return (T)Invoke(function, new object[] { });
        }
        public static T Func<T1, T>(Func<T1, T> function, T1 parm)
        {
            return (T)Invoke(function, new object[] { parm });
        }
        public static T Func<T1, T2, T>(Func<T1, T2, T> function, T1 t1, T2 t2)
        {
            return (T)Invoke(function, new object[] { t1, t2 });
        }
        public static T Func<T1, T2, T3, T>(Func<T1, T2, T3, T> function, T1 t1, T2 t2, T3 t3)
        {
            return (T)Invoke(function, new object[] { t1, t2, t3 });
        }
        public static T Func<T1, T2, T3, T4, T>(Func<T1, T2, T3, T4, T> function, T1 t1, T2 t2, T3 t3, T4 t4)
        {
            return (T)Invoke(function, new object[] { t1, t2, t3, t4 });
        }
        public static T Func<T1, T2, T3, T4, T5, T>(Func<T1, T2, T3, T4, T5, T> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5)
        {
            return (T)Invoke(function, new object[] { t1, t2, t3, t4, t5 });
        }
        public static T Func<T1, T2, T3, T4, T5, T6, T>(Func<T1, T2, T3, T4, T5, T6, T> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6)
        {
            return (T)Invoke(function, new object[] { t1, t2, t3, t4, t5, t6 });
        }
        public static T Func<T1, T2, T3, T4, T5, T6, T7, T>(Func<T1, T2, T3, T4, T5, T6, T7, T> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7)
        {
            return (T)Invoke(function, new object[] { t1, t2, t3, t4, t5, t6, t7 });
        }
        public static T Func<T1, T2, T3, T4, T5, T6, T7, T8, T>(Func<T1, T2, T3, T4, T5, T6, T7, T8, T> function, T1 t1, T2 t2, T3 t3 ,T4 t4,T5 t5, T6 t6, T7 t7, T8 t8)
        {
            return (T)Invoke(function, new object[] { t1, t2, t3, t4, t5, t6, t7, t8 });
        }
        /// <summary>
        /// Func 委托 异步API
        /// </summary>
        /// <param name="function"></param>
        /// <returns></returns>
        public static void FuncAsync<T>(Func<T> function,MPInvoeAsyncCallback callback)
        {
            // FuncAsync cannot return the value. The only route back to the caller is the
            // callback's MessagePumpSyncContext, which has a Result field.
            InvokeAsync(function, new object[] { }, callback);
        }
        public static void FuncAsync<T1, T>(Func<T1, T> function, T1 t1, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1 }, callback);
        }
        public static void FuncAsync<T1, T2, T>(Func<T1, T2, T> function, T1 t1, T2 t2, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1, t2 }, callback);
        }
        public static void FuncAsync<T1, T2, T3, T>(Func<T1, T2, T3, T> function, T1 t1, T2 t2, T3 t3, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1, t2, t3 }, callback);
        }
        public static void FuncAsync<T1, T2, T3, T4, T>(Func<T1, T2, T3, T4, T> function, T1 t1, T2 t2, T3 t3, T4 t4, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4 }, callback);
        }
        public static void FuncAsync<T1, T2, T3, T4, T5, T>(Func<T1, T2, T3, T4, T5, T> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5 }, callback);
        }
        public static void FuncAsync<T1, T2, T3, T4, T5, T6, T>(Func<T1, T2, T3, T4, T5, T6, T> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5, t6 }, callback);
        }
        public static void FuncAsync<T1, T2, T3, T4, T5, T6, T7, T>(Func<T1, T2, T3, T4, T5, T6, T7, T> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5, t6, t7 }, callback);
        }
        public static void FuncAsync<T1, T2, T3, T4, T5, T6, T7, T8, T>(Func<T1, T2, T3, T4, T5, T6, T7, T8, T> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, MPInvoeAsyncCallback callback)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5, t6, t7, t8 }, callback);
        }
        /// <summary>
        /// Func 委托 异步API
        /// </summary>
        /// <param name="function"></param>
        /// <returns></returns>
        public static void FuncAsync<T1, T2, T>(Func<T1, T2, T> function, T1 t1, T2 t2)
        {
            // These overloads pass a null callback explicitly. The callback-less forms cover two
            // to eight arguments, with none for zero or one.
            InvokeAsync(function, new object[] { t1, t2 }, null);
        }
        public static void FuncAsync<T1, T2, T3, T>(Func<T1, T2, T3, T> function, T1 t1, T2 t2, T3 t3)
        {
            InvokeAsync(function, new object[] { t1, t2, t3 }, null);
        }
        public static void FuncAsync<T1, T2, T3, T4, T>(Func<T1, T2, T3, T4, T> function, T1 t1, T2 t2, T3 t3, T4 t4)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4 }, null);
        }
        public static void FuncAsync<T1, T2, T3, T4, T5, T>(Func<T1, T2, T3, T4, T5, T> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5 }, null);
        }
        public static void FuncAsync<T1, T2, T3, T4, T5, T6, T>(Func<T1, T2, T3, T4, T5, T6, T> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5, t6 }, null);
        }
        public static void FuncAsync<T1, T2, T3, T4, T5, T6, T7, T>(Func<T1, T2, T3, T4, T5, T6, T7, T> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5, t6, t7 }, null);
        }
        public static void FuncAsync<T1, T2, T3, T4, T5, T6, T7, T8,T>(Func<T1, T2, T3, T4, T5, T6, T7, T8,T> function, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8)
        {
            InvokeAsync(function, new object[] { t1, t2, t3, t4, t5, t6, t7, t8 }, null);
        }

        /// <summary>
        /// 通用异步接口
        /// </summary>
        /// <param name="target"></param>
        /// <param name="methodName"></param>
        /// <param name="parms"></param>
        public static void InvokeAsync(object target,string methodName,params object[] parms)
        {
            // Arguments after methodName are collected into parms and handed, together with target
            // and name, to the pump's own InvokeAsync with no callback.
            Instance.InvokeAsync(target, methodName, parms);
        }
        public static void InvokeAsync(object target, string methodName,object[] parms, MPInvoeAsyncCallback callback)
        {
            // The method is sought on target's runtime type, so a null target throws
            // NullReferenceException at GetType. Parameter types are passed as null and the flag
            // as true.
            Instance.InvokeContext(target, target.GetType(), methodName, parms, null, true,callback);
        }
        public static object Invoke(object target, Type targetType, string methodName, object[] parms,Type[] parmTypes)
        {
            // The search type is given explicitly, unlike the overloads that take
            // target.GetType().
            return Instance.InvokeContext(target, targetType, methodName, parms,parmTypes, false,null);
        }

        public static object Invoke(object target, string methodName, object[] parms, Type[] parmTypes)
        {
            // Caller-supplied parmTypes are passed through alongside the arguments.
            return Instance.InvokeContext(target, target.GetType(), methodName, parms, parmTypes, false,null);
        }
        /// <summary>
        /// Because parms is params, Invoke(obj, "M", someArray) spreads an object array into the
        /// argument list. To pass one array as a single argument, wrap it as new object[] {
        /// someArray }.
        /// </summary>
        public static object Invoke(object target, string methodName, params object[] parms)
        {
            return Instance.InvokeContext(target, target.GetType(), methodName, parms,null ,false,null);
        }
        public static object Invoke(Type targetType, string methodName, object[] parms ,Type[] parmTypes)
        {
            // The target is null, so only targetType says where the method is looked up.
            return Instance.InvokeContext(null, targetType, methodName, parms,parmTypes, false,null);
        }
        public static object Invoke(Type targetType, string methodName, params object[] parms)
        {
            // Same as above with params arguments, and parameter types passed as null.
            return Instance.InvokeContext(null, targetType, methodName, parms, null,false,null);
        }

        /// <summary>
        /// 其他API
        /// </summary>
        /// <param name="type"></param>
        /// <param name="parms"></param>
        /// <returns></returns>
        public static object CreateInstance(Type type, params object[] parms)
        {
            return Instance.CreateInstance(type, parms);
        }
        public static T CreateInstance<T>( params object[] parms)
        {
            // The cast throws InvalidCastException when the created object is not a T.
            return (T)Instance.CreateInstance(typeof(T), parms);
        }
        public static void ResetWait(int millSecs)
        {
            // millSecs is passed through unchanged, and MP keeps no timing state of its own.
            Instance.ResetWait(millSecs);
        }
        public static bool IsWaitTimeout()
        {
            // 让渡线程，让UI线程有足够时间到达UI空闲
            Thread.Sleep(10);
            // With PelmeRiaConfig.Debug set, a timeout is never reported, however long the wait. The
            // 10 ms sleep above still happens.
            if (PelmeRiaConfig.Debug) return false;
            else return Instance.IsWaitTimeout();
        }
        public static void Stop()
        {
            // MP offers no way to start the pump again; the only Start call is in the static
            // constructor.
            Instance.Stop();
        }
    }
    /// <summary>
    /// 异步方法的调用上下文参数
    /// </summary>
    public class MessagePumpSyncContext : IDisposable
    {
        /// <summary>
        /// Function and Args hold the delegate and its argument array for one call.
        /// </summary>
        public Delegate Function;
        public object[] Args;

        public MethodInfo Method;
        public object Target;
        public object Result;
        public bool Error;
        public Exception ex;
        public int InvokeCount = 1;
        /// <summary>
        /// The context owns this event: Dispose(true) disposes it and sets the field to null.
        /// </summary>
        public ManualResetEvent evt;
        public MPInvoeAsyncCallback Callback;
        /// <summary>
        /// With disposing true, it disposes evt and nulls Result, Target, Method, Args, ex and
        /// Callback, so read Result before disposing. With false, as called from the finalizer, it
        /// does nothing, because other managed objects may already be finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (evt != null)
                    evt.Dispose();
                evt = null;
                Result = null;
                Target = null;
                Method = null;
                Args = null;
                ex = null;
                Callback = null;
            }
        }
        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization. The
        /// exchange still ensures a single cleanup pass.
        /// </summary>
        ~MessagePumpSyncContext()
        {
            if (Interlocked.Exchange(ref _isAlive, 0) == 0)
                return;
            Dispose(false);
        }

        public void Dispose()
        {
            // Exchange writes 0 and returns the old value. Of two or more Dispose calls, even
            // concurrent ones, only the first sees 1 and does the cleanup, and later calls see 0
            // and return at once.
            if (Interlocked.Exchange(ref _isAlive, 0) == 0)
                return;
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 1 while the context is live and 0 after the first Dispose or finalization. It is an int
        /// so the Interlocked methods can act on it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected int _isAlive = 1;
        /// <summary>
        /// CompareExchange with 1 and 1 only writes 1 where the value is already 1, so it never
        /// changes anything and acts as an atomic read. IsDisposed is therefore true exactly when
        /// _isAlive is 0.
        /// </summary>
        [Browsable(false)]
        public bool IsDisposed { get { return Interlocked.CompareExchange(ref this._isAlive, 1, 1) == 0; } }

    }


}
