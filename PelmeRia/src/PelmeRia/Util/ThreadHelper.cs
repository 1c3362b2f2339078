/*
 * Thread-pool helpers plus a debouncer. InvokeOnce keeps one OnceItem per delegate in onceItems,
 * each with a one-shot Timer. Later calls mark the item pending and may push its timer back.
 * OnceElapsed removes the entry under the same lock and runs the method if a call is pending.
 * TickMoreThen is an elapsed-time check over Environment.TickCount that survives wraparound.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PelmeRia.Util
{
    /// <summary>
    /// 线程池与定时执行
    /// </summary>
    public static class ThreadHelper
    {
        private class OnceItem
        {
            public VoidMethodInvoker Method;
            public Timer Timer;
            /// <summary>
            /// True when a run is still owed when the timer fires; false right after an invokeFirst
            /// run with no later call.
            /// </summary>
            public bool Pending;
        }

        /// <summary>
        /// 等待中的 InvokeOnce，以方法（同一对象上的同一方法）为键
        /// </summary>
        private static readonly Dictionary<VoidMethodInvoker, OnceItem> onceItems = new Dictionary<VoidMethodInvoker, OnceItem>();

        /// <summary>
        /// 合并执行（防抖）：同一方法连续多次调用只执行一次，在最后一次调用 delay 毫秒后于线程池中执行。
        /// invokeFirst 为 true 时第一次调用立即执行，其后 delay 内的调用再合并为一次；
        /// resetDelay 为 false 时不因后来的调用推迟，在第一次调用 delay 毫秒后执行。
        /// </summary>
        public static void InvokeOnce(VoidMethodInvoker method, int delay, bool invokeFirst = false, bool resetDelay = true)
        {
            lock (onceItems)
            {
                OnceItem item;
                // Delegates compare equal when their target and method match, so a new delegate to
                // the same method on the same object finds the existing entry.
                if (onceItems.TryGetValue(method, out item))
                {
                    item.Method = method;
                    item.Pending = true;
                    if (resetDelay) item.Timer.Change(delay, Timeout.Infinite);
                    return;
                }
                // With invokeFirst and a delay of 100, the method runs at once. If no call comes
                // within 100 ms, the timer only drops the entry; one more call makes it run once
                // more when the timer expires.
                item = new OnceItem { Method = method, Pending = !invokeFirst };
                // The timer is created disabled and armed only after the entry is added, and its
                // callback needs this lock, so OnceElapsed always finds the entry.
                item.Timer = new Timer(OnceElapsed, method, Timeout.Infinite, Timeout.Infinite);
                onceItems.Add(method, item);
                item.Timer.Change(delay, Timeout.Infinite);
            }
            // Runs on the calling thread, outside the lock, so a slow method does not hold up
            // other InvokeOnce calls.
            if (invokeFirst) method();
        }

        private static void OnceElapsed(object state)
        {
            OnceItem item;
            lock (onceItems)
            {
                VoidMethodInvoker key = (VoidMethodInvoker)state;
                if (!onceItems.TryGetValue(key, out item)) return;
                onceItems.Remove(key);
                item.Timer.Dispose();
            }
            // The method runs outside the lock, and since its entry is gone, a call made meanwhile
            // starts a new cycle.
            if (item.Pending) item.Method();
        }

        /// <summary>
        /// 在线程池中执行方法
        /// </summary>
        public static void QueueUserWorkItem(VoidMethodInvoker method)
        {
            ThreadPool.QueueUserWorkItem(state => method());
        }

        /// <summary>
        /// tickDistance 毫秒后在线程池中执行 callback（参数为 null）
        /// </summary>
        public static void DoVerb(WaitCallback callback, int tickDistance)
        {
            // The callback runs on a pool thread through the default scheduler.
            Task.Delay(tickDistance).ContinueWith(task => callback(null), TaskScheduler.Default);
        }

        /// <summary>
        /// 距 tick（Environment.TickCount）是否已超过 ms 毫秒；超过时把 tick 更新为现在并返回 true
        /// </summary>
        public static bool TickMoreThen(ref int tick, int ms)
        {
            int now = Environment.TickCount;
            // Unchecked subtraction survives TickCount wrapping: with tick at int.MaxValue - 10
            // and now at int.MinValue + 5, the difference is 16.
            if (unchecked(now - tick) <= ms) return false;
            tick = now;
            return true;
        }
    }
}
