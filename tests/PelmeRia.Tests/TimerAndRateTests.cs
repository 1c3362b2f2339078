/*
 * Checks the timing helpers: PointTimer raising Elapsed, the average and current rates of
 * CountWatcher, and StopwatchEx's Message, which prints and starts over.
 */
using System;
using System.IO;
using System.Threading;
using PelmeRia.Diagnostics;
using PelmeRia.Threading;
using Xunit;

namespace PelmeRia.Tests
{
    public class TimerAndRateTests
    {
        [Fact]
        public void PointTimerTicksEverySecond()
        {
            // Given 1, the timer must raise Elapsed at least once within 3 s.
            var timer = new PointTimer(1);
            var ticked = new ManualResetEvent(false);
            timer.Elapsed += (s, e) => ticked.Set();
            timer.Start();
            try
            {
                Assert.True(ticked.WaitOne(3000));
            }
            finally
            {
                timer.Stop();
            }
        }

        [Fact]
        public void CountWatcherGivesItemsPerSecond()
        {
            var watcher = new CountWatcher();
            // Start sets the count to 50, so the 250 passed later means 200 items counted.
            watcher.Start(50);
            Thread.Sleep(200);
            // 200 counted in about 200 ms is about 1000 per second.
            Assert.InRange(watcher.GetAveRate(250), 300, 1100);
            Assert.InRange(watcher.GetCurRate(250), 300, 1100);
            // Another 100 items in about 100 ms since the previous call keep the current rate near
            // 1000.
            Thread.Sleep(100);
            // The current rate counts only from the previous call.
            Assert.InRange(watcher.GetCurRate(350), 300, 1100);
        }

        [Fact]
        public void StopwatchExPrintsAndStartsOver()
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                var watch = new StopwatchEx { Count = 5, TotalCount = 7 };
                watch.Start();
                Thread.Sleep(50);
                // With true, Message prints the formatted text and restarts the watch: it keeps
                // running with under 50 ms elapsed, Count goes back to 0 and TotalCount stays 7.
                watch.Message("{0} done", true, 5);
                Assert.Equal("5 done" + output.NewLine, output.ToString());
                Assert.True(watch.IsRunning);
                Assert.True(watch.ElapsedMilliseconds < 50);
                Assert.Equal(0, watch.Count);
                Assert.Equal(7, watch.TotalCount);
            }
            finally
            {
                Console.SetOut(console);
            }
        }
    }
}
