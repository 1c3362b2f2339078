/*
 * Checks MP, which runs calls on a separate pump thread. Synchronous calls return the result or
 * rethrow the exception. Asynchronous calls report back on that thread. Objects can also be
 * constructed there. The pump is stopped in finally so no other test finds it running.
 */
using System;
using System.Threading;
using PelmeRia.WinForm;
using Xunit;

namespace PelmeRia.Tests
{
    public class MessagePumpTests
    {
        /// <summary>
        /// Records the thread its constructor ran on.
        /// </summary>
        public class MadeOnPump
        {
            public readonly int ThreadId = Thread.CurrentThread.ManagedThreadId;
            public readonly string Name;
            public MadeOnPump(string name) { Name = name; }
        }

        [Fact]
        public void MPRunsCallsOnThePumpThread()
        {
            try
            {
                // The pump thread's id, used by the later checks.
                int pump = MP.Func(() => Thread.CurrentThread.ManagedThreadId);
                Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, pump);
                Assert.Equal(5, MP.Invoke(new Func<int, int, int>((a, b) => a + b), new object[] { 2, 3 }));
                // An exception thrown on the pump reaches the caller with its own type.
                Assert.Throws<ArgumentException>(() => MP.Action(() => { throw new ArgumentException("on the pump"); }));

                var done = new ManualResetEvent(false);
                object result = null;
                int callbackThread = 0;
                // The callback gets 4, the length of "abcd", and must run on the pump thread. The
                // event lets the test wait up to 5 s for it.
                MP.InvokeAsync(new Func<string, int>(s => s.Length), new object[] { "abcd" }, sync =>
                {
                    result = sync.Result;
                    callbackThread = Thread.CurrentThread.ManagedThreadId;
                    done.Set();
                });
                Assert.True(done.WaitOne(5000));
                Assert.Equal(4, result);
                Assert.Equal(pump, callbackThread);

                // Constructor arguments follow the type; the instance must be made on the pump
                // thread with Name "x".
                MadeOnPump made = MP.CreateInstance<MadeOnPump>("x");
                Assert.Equal(pump, made.ThreadId);
                Assert.Equal("x", made.Name);

                var fired = new ManualResetEvent(false);
                // The eight-argument overload must also run its delegate.
                MP.FuncAsync((int a, int b, int c, int d, int e, int f, int g, int h) => fired.Set(), 1, 2, 3, 4, 5, 6, 7, 8);
                Assert.True(fired.WaitOne(5000));
            }
            finally
            {
                // Mono's X11 driver shares one display connection between UI threads: a pump left
                // running can take the events another thread's controls wait for.
                MP.Stop();
            }
        }
    }
}
