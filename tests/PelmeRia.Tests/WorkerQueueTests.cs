/*
 * Exercises two worker queues. DataProcessQueue is fed ranges and must hand every item to its
 * handler exactly once, in batches no larger than its limit, and leave its counters settled.
 * TaskProcessQueue pulls batches from a source callback and stops when the source returns null.
 * The tests watch its Stopped event and check how the TaskException handler's answer decides
 * between going on and stopping. They also check that Stop(true) returns while a worker is
 * stopping itself, and that the queue can be started again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PelmeRia.Threading;
using Xunit;

namespace PelmeRia.Tests
{
    public class WorkerQueueTests
    {
        /// <summary>
        /// Polls until the condition holds or five seconds pass, but never fails by itself; a
        /// timeout shows up in the asserts that follow.
        /// </summary>
        static void WaitFor(Func<bool> condition)
        {
            var until = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < until) Thread.Sleep(10);
        }

        [Fact]
        public void DataProcessQueueHandlesEveryItemOnce()
        {
            // One counter per item value 0..9999, each of which must end at exactly 1, so a lost
            // item shows as 0 and a repeated one as 2 or more.
            var seen = new int[10000];
            int largestBatch = 0;
            var queue = new DataProcessQueue<int>(datas =>
            {
                foreach (var i in datas) Interlocked.Increment(ref seen[i]);
                // The lock makes the read, compare and write of the largest batch size one step in
                // case handler calls overlap.
                lock (seen) largestBatch = Math.Max(largestBatch, datas.Length);
            }, 0, 16);
            for (int i = 0; i < 10; i++)
                queue.Enqueue(Enumerable.Range(i * 1000, 1000));

            // ProcessedCount is read with Interlocked.Read because worker threads update it while
            // the test polls.
            WaitFor(() => Interlocked.Read(ref queue.ProcessedCount) == 10000);
            Assert.Equal(10000, queue.ProcessedCount);
            Assert.All(seen, n => Assert.Equal(1, n));
            Assert.Equal(10000, queue.TotalCount);
            Assert.Equal(0, queue.WaitCount);
            Assert.Equal(0, queue.ProcessingCount);
            Assert.True(largestBatch <= queue.MaxProcessCountOneTime);
        }

        // Hands out batches of 10 numbers, the given number of times, then null.
        static TaskProcessQueue<int>.GetTaskActionHandler Source(int batches, int throwOnCall = -1)
        {
            // Both counters are shared by every call of the returned callback; locking on the
            // queue keeps them consistent when workers ask at the same time.
            int calls = 0, handedOut = 0;
            return q =>
            {
                lock (q)
                {
                    // Calls count from 1, so throwOnCall 2 makes the second request throw without
                    // using up a batch, because handedOut only advances on a return. With
                    // Source(5,2), call 1 gives 0..9, call 2 throws and call 3 gives 10..19.
                    if (++calls == throwOnCall) throw new InvalidOperationException("source");
                    if (handedOut == batches) return null;
                    return Enumerable.Range(handedOut++ * 10, 10).ToList();
                }
            };
        }

        /// <summary>
        /// Subscribes to Stopped before Start so that a queue which stops at once is not missed,
        /// then blocks until it fires and fails after five seconds.
        /// </summary>
        static List<int> Run(TaskProcessQueue<int> queue, List<int> done)
        {
            var stopped = new ManualResetEvent(false);
            queue.Stopped += (s, e) => stopped.Set();
            queue.Start();
            Assert.True(stopped.WaitOne(5000));
            return done;
        }

        [Fact]
        public void TaskProcessQueueStopsWhenTheSourceRunsDry()
        {
            var done = new List<int>();
            var queue = new TaskProcessQueue<int>(Source(5), (q, tasks) => { lock (done) done.AddRange(tasks); }, 2);
            Run(queue, done);
            // Five batches of ten give 0..49; the list is sorted because two workers may finish
            // their batches in any order.
            Assert.Equal(Enumerable.Range(0, 50), done.OrderBy(i => i));
            Assert.Equal(50, queue.ProcessedCount);
            Assert.Equal(50, queue.TaskCount);
        }

        [Fact]
        public void TaskProcessQueueAsksItsHandlerOnExceptions()
        {
            var done = new List<int>();
            var seen = new List<IList<int>>();
            // With one worker, the source throws on its second call and the processor throws on
            // the batch 20..29, which holds 25.
            var queue = new TaskProcessQueue<int>(Source(5, 2), (q, tasks) =>
            {
                if (tasks.Contains(25)) throw new InvalidOperationException("processor");
                done.AddRange(tasks);
            }, 1);
            queue.TaskException += (q, ex, tasks) =>
            {
                seen.Add(tasks);
                // A null task list marks a source exception, which is ignored; a processor
                // exception gets StopTask.
                return tasks == null ? TaskExceptionSwitch.IgnoreException : TaskExceptionSwitch.StopTask;
            };
            Run(queue, done);
            // Trace: 0..9 is done, the source throws and is ignored, 10..19 is done, then 20..29
            // throws and stops the queue, so exactly 20 items finish.
            Assert.Null(seen[0]);
            Assert.Contains(25, seen[1]);
            Assert.False(queue.Processing);
            Assert.Equal(Enumerable.Range(0, 20), done);
            Assert.Equal(20, queue.ProcessedCount);
        }

        [Fact]
        public void TaskProcessQueueStopAndWaitLetsAWorkerStopItself()
        {
            var inBatch = new ManualResetEvent(false);
            var queue = new TaskProcessQueue<int>(Source(5), (q, tasks) =>
            {
                inBatch.Set();
                // The sleep keeps this batch running long enough for the test to call Stop(true)
                // before the exception turns into StopTask.
                Thread.Sleep(300);
                throw new InvalidOperationException("processor");
            }, 1);
            queue.TaskException += (q, ex, tasks) => TaskExceptionSwitch.StopTask;
            queue.Start();
            Assert.True(inBatch.WaitOne(5000));
            // The worker's handler answers StopTask while Stop(true) waits for that worker.
            var stopper = new Thread(() => queue.Stop(true)) { IsBackground = true };
            // Stop(true) runs on a background thread, so if it never returns, Join times out and
            // the test fails instead of hanging.
            stopper.Start();
            Assert.True(stopper.Join(5000));
        }

        [Fact]
        public void TaskProcessQueueWithoutHandlerGoesOnAfterASourceException()
        {
            var done = new List<int>();
            // There is no TaskException handler, so after the source throws on call 2 the queue
            // keeps asking and all three batches, 0..29, finish in order with one worker.
            var queue = new TaskProcessQueue<int>(Source(3, 2), (q, tasks) => done.AddRange(tasks), 1);
            Run(queue, done);
            Assert.Equal(Enumerable.Range(0, 30), done);
            Assert.Equal(30, queue.ProcessedCount);
        }

        [Fact]
        public void TaskProcessQueueStartsAgainAfterTheSourceRanDry()
        {
            var done = new List<int>();
            // Each null ends one run; the second Run starts the same queue again and must pick up
            // the batch after the first null.
            var batches = new Queue<IList<int>>(new IList<int>[] { new[] { 1 }, null, new[] { 2 }, null });
            var queue = new TaskProcessQueue<int>(q => { lock (batches) return batches.Dequeue(); }, (q, tasks) => done.AddRange(tasks), 1);
            Run(queue, done);
            // done gathers items across both runs, so it holds 1 from the first and 2 from the
            // second.
            Assert.Equal(new[] { 1, 2 }, Run(queue, done));
        }
    }
}
