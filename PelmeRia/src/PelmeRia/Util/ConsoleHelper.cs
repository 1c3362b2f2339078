/*
 * Lets a program print to a console through a background writer. Write and WriteLine only enqueue
 * a message, and at most one worker drains the shared queue, setting an optional cursor position
 * before each write. The queue's lock guards both the queue and the consoleWriting flag, so a
 * producer either sees a running worker or starts one. The class also exposes the kernel32 calls
 * that attach or release a console window, and a prompt that reads a typed value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics;

namespace PelmeRia.Util
{
    /// <summary>
    /// 控制台工具，用于窗口程序显示控制台窗口
    /// </summary>
    public class ConsoleHelper
    {
        #region 控制台写

        /// <summary>
        /// Shared by all callers and touched only while holding its own lock.
        /// </summary>
        static Queue<ConsoleWriteData> consoleWriteQueue = new Queue<ConsoleWriteData>();
        /// <summary>
        /// True while a worker is scheduled or running. It is set by the first producer that finds
        /// it false, and cleared only by the worker when it finds the queue empty.
        /// </summary>
        volatile static bool consoleWriting;

        class ConsoleWriteData : IDisposable
        {
            public bool WriteLine = false;
            public int CursorLeft;
            public int CursorTop;
            public string Format;
            public Object[] Args;
            #region 实现IDispose
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            protected int _isAlive = 1;
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    Format = null;
                    Args = null;
                }
            }
            ~ConsoleWriteData()
            {
                // Exchanging to 0 lets exactly one of the finalizer or Dispose do the cleanup,
                // whichever runs first.
                if (Interlocked.Exchange(ref _isAlive, 0) == 1)
                    Dispose(false);
            }
            public void Dispose()
            {
                if (Interlocked.Exchange(ref _isAlive, 0) == 1)
                {
                    Dispose(true);
                    GC.SuppressFinalize(this);
                }
            }

            [Browsable(false)]
            public bool IsDisposed
            {
                // CompareExchange with equal values reads the field atomically without changing
                // it; 0 means disposed.
                get { return Interlocked.CompareExchange(ref _isAlive, 1, 1) == 0; }
            }
            #endregion
        }

        private static void Write(string format, int cursofLeft, int cursorTop, bool writeLine, params Object[] args)
        {
            ConsoleWriteData data = new ConsoleWriteData
            {
                WriteLine = writeLine,
                CursorLeft = cursofLeft,
                CursorTop = cursorTop,
                Args = args,
                Format = format,
            };
            lock (consoleWriteQueue)
            {
                consoleWriteQueue.Enqueue(data);
                // A worker is already draining the queue and will pick this message up on its next
                // pass.
                if (consoleWriting) return;
                consoleWriting = true;
            }
            ThreadHelper.QueueUserWorkItem(WriteConsole);
        }

        /// <summary>
        /// Passing -1 for either cursor coordinate leaves that coordinate where it is, because the
        /// worker applies only values of 0 or more.
        /// </summary>
        public static void Write(string format, int cursofLeft = -1, int cursorTop = -1, params Object[] args)
        {
            Write(format, cursofLeft, cursorTop, false, args);
        }

        public static void WriteLine(string format, int cursofLeft = -1, int cursorTop = -1, params Object[] args)
        {
            Write(format, cursofLeft, cursorTop, true, args);
        }

        private static void WriteConsole()
        {
            ConsoleWriteData[] quenes = null;
            ConsoleWriteData data;
            while (true)
            {
                lock (consoleWriteQueue)
                {
                    if (consoleWriteQueue.Count == 0)
                    {
                        // This is cleared inside the same lock that producers take, so a message
                        // enqueued after this check starts a new worker rather than being
                        // stranded.
                        consoleWriting = false;
                        return;
                    }
                    // The whole batch is copied out and the queue cleared, so the console is
                    // written outside the lock and producers are not held up by slow output.
                    quenes = consoleWriteQueue.ToArray();
                    consoleWriteQueue.Clear();
                }
                foreach (var d in quenes)
                {
                    data = d;
                    try
                    {
                        if (data.CursorTop >= 0) Console.CursorTop = data.CursorTop;
                        if (data.CursorLeft >= 0) Console.CursorLeft = data.CursorLeft;
                        if (data.WriteLine) Console.WriteLine(data.Format, data.Args);
                        else Console.Write(data.Format, data.Args);
                    }
                    catch (Exception)
                    {
                        // A message that cannot be written is skipped, so the worker keeps draining
                        // the queue.
                    }
                }
                
            }
        }
        #endregion
        #region 控制台设置窗口
        [DllImport("kernel32.dll")]
        /// <summary>
        /// 分配窗口
        /// </summary>
        /// <returns></returns>
        public static extern IntPtr AllocConsole();

        [DllImport("kernel32.dll")]
        /// <summary>
        /// 关掉窗口
        /// </summary>
        /// <returns></returns>
        public static extern IntPtr FreeConsole();
        #endregion

        /// <summary>
        /// 读取用户输入，直到收到用户按下回车,如果用户未输入，则返回null
        /// </summary>
        /// <typeparam name="T">输入类型，如果类型不支持，则按照string类型处理</typeparam>
        /// <param name="content">输入提示说明</param>
        /// <returns></returns>
        public static T Read<T>(string content)
        {
            // Starts the prompt on a fresh line if something is already written on the current
            // one.
            if (Console.CursorLeft != 0) Console.WriteLine();
            Console.Write(content + ":");
            string s = Console.ReadLine();
            // An empty line yields default(T), for example 0 for int and null for string.
            if (s == string.Empty) return default(T);
            return (T)ConvertMapping.ConvertToObject(typeof(T), s);
        }
    }
}
