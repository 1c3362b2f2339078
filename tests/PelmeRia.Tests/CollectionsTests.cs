/*
 * Unit tests for the collections library; each one drives a container through a fixed sequence of
 * calls and pins the exact contents, counts and raised events at each step. The console test swaps
 * in its own standard input and output. It relies on tests running one at a time, as the
 * assembly-level setting arranges.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PelmeRia.Collections;
using Xunit;

namespace PelmeRia.Tests
{
    public class CollectionsTests
    {
        [Fact]
        public void UsableCollectionKeepsTheMostUsedAndReportsTheDropped()
        {
            // Capacity 3: after four adds Count stays 3, yet Contains(4) is still true, so key 4
            // is held apart from the three active entries.
            var coll = new UsableCollection<int, string>(3);
            var dropped = new List<string>();
            coll.ItemUnusable += (sender, value) => dropped.Add(value);
            for (int k = 1; k <= 4; k++)
                coll.Add(k, "v" + k);
            Assert.Equal(3, coll.Count);
            Assert.True(coll.Contains(4));

            // Used more than the least used entry, the waiting key 4 takes its place; 3 waits.
            Assert.Equal("v4", coll.Get(4));
            Assert.Equal("v4", coll.Get(4));
            Assert.Equal(new[] { "v2", "v1", "v4" }, coll.ToArray());
            // No value is reported unusable while key 4 is only promoted and key 3 is only
            // waiting.
            Assert.Empty(dropped);

            // A new key arriving while 3 waits pushes 3 out, so its value v3 is the one reported.
            coll.Add(5, "v5");
            Assert.Equal(new[] { "v3" }, dropped);
            Assert.False(coll.Contains(3));
        }

        [Fact]
        public void UsableCollectionReAddOfTheWaitingKeyCountsAsUse()
        {
            // With capacity 1, key 1 holds the only active slot until key 2 is seen again.
            var coll = new UsableCollection<int, string>(1);
            var dropped = new List<string>();
            coll.ItemUnusable += (sender, value) => dropped.Add(value);
            coll.Add(1, "a");
            coll.Add(2, "b");
            // The second add of key 2 replaces its value and promotes it, yet key 1 is neither
            // reported nor lost from Contains.
            coll.Add(2, "b2");
            Assert.Empty(dropped);
            Assert.Equal(new[] { "b2" }, coll.ToArray());
            Assert.True(coll.Contains(1));
        }

        [Fact]
        public async Task UsableCollectionTestMainRunsBothModes()
        {
            var oldIn = Console.In;
            var oldOut = Console.Out;
            var output = new StringWriter();
            try
            {
                // An empty reader makes any console read hit end of input at once instead of
                // blocking the test.
                Console.SetIn(new StringReader(""));
                Console.SetOut(output);
                var run = Task.Run(() => UsableCollectionTest.Main());
                // If Main hangs, WhenAny returns the delay task and this assertion fails after 120
                // s instead of the run never ending; the following await rethrows any exception
                // from Main.
                Assert.Same(run, await Task.WhenAny(run, Task.Delay(TimeSpan.FromSeconds(120))));
                await run;
            }
            finally
            {
                // Restoring in finally keeps later tests, which run one at a time, on the real
                // console even when this one fails.
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            // Splitting on both '\r' and '\n' with empty entries removed makes the check
            // independent of the platform's line ending.
            Assert.Equal(new[] { "DONE", "DONE", "ALL-DONE" },
                output.ToString().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void InterlockedQueueWrapsGrowsPushesToTheFrontAndRejectsDuplicates()
        {
            var queue = new InterlockedQueue<int>(false, 4, false);
            queue.Enqueue(new[] { 1, 2, 3 });
            Assert.Equal(1, queue.Dequeue());
            Assert.Equal(2, queue.Dequeue());
            // 4 and 5 wrap round to the free front slots, 6 no longer fits and the array grows.
            queue.Enqueue(new[] { 4, 5, 6, 7 });
            Assert.Equal(new[] { 3, 4, 5, 6, 7 }, queue.ToArray());
            Assert.Equal(204, queue.Size);
            queue.Push(9);
            Assert.Equal(9, queue.Peek());
            Assert.Equal(new[] { 9, 3, 4, 5, 6, 7 }, queue.ToArray());
            int value;
            // Six items are present (9, 3, 4, 5, 6, 7), so exactly six TryDequeue calls succeed
            // and the seventh reports empty.
            for (int i = 0; i < 6; i++)
                Assert.True(queue.TryDequeue(out value));
            Assert.False(queue.TryDequeue(out value));

            // With the third argument true, the repeated "a" in Enqueue and the Push of "b" are
            // both dropped.
            var unique = new InterlockedQueue<string>(false, 4, true);
            unique.Enqueue(new[] { "a", "b", "a" });
            unique.Push("b");
            Assert.Equal(new[] { "a", "b" }, unique.ToArray());

            // A consumer waiting on an empty blocking queue gets null once the queue is disposed.
            var blocking = new InterlockedQueue<string>(true, 4);
            var waiting = Task.Run(() => blocking.Dequeue());
            // The pause gives the consumer time to start waiting before Dispose; Wait(2000) keeps
            // the test from hanging if it never wakes.
            System.Threading.Thread.Sleep(200);
            blocking.Dispose();
            Assert.True(waiting.Wait(2000));
            Assert.Null(waiting.Result);
        }

        [Fact]
        public void InterlockedQueueLooksOnlyAtItsItems()
        {
            // The value 0 equals default(int), so this checks that duplicate rejection does not
            // treat it as already queued.
            var queue = new InterlockedQueue<int>(false, 4, true);
            queue.Enqueue(5);
            Assert.False(queue.Contains(0));
            queue.Enqueue(0);
            Assert.Equal(new[] { 5, 0 }, queue.ToArray());
        }

        [Fact]
        public void BucketsFillToTheirCapacityAndDropEmptiedOnes()
        {
            var buckets = new Buckets<int>(3);
            // Seven items with capacity 3 fill buckets as 3, 3 and 1.
            buckets.AddRange(Enumerable.Range(1, 7));
            Assert.Equal(new[] { 3, 3, 1 }, buckets.Select(b => b.Count));
            Assert.False(buckets[0].Add(99));

            // Removing 7 empties the last bucket, which then disappears; a second Remove finds
            // nothing.
            Assert.True(buckets.Remove(7));
            Assert.False(buckets.Remove(7));
            Assert.Equal(new[] { 3, 3 }, buckets.Select(b => b.Count));
        }

        [Fact]
        public void ReusableRangeMergesNeighboursAndSplitsTheBestFit()
        {
            var ranges = new ReusableRange();
            var modified = new List<string>();
            ranges.RangeModifired += (sender, item) => modified.Add(item.ToString());
            // [0,10) and [10,20) touch, so they merge into one range shown as "0-20[20]" (start,
            // end, size).
            ranges.AddRange(0, 10);
            ranges.AddRange(10, 20);
            ranges.AddRange(30, 35);
            Assert.Equal(new[] { "0-20[20]", "30-35[5]" }, Enumerable.Range(0, ranges.Count).Select(i => ranges[i].ToString()));

            // The smallest range that holds 3 is [30,35): its front is handed out, [33,35) stays free.
            var got = ranges.GetRange(3);
            Assert.Equal("30-33[3]", got.ToString());
            Assert.Equal(new[] { "0-20[20]", "33-35[2]" }, Enumerable.Range(0, ranges.Count).Select(i => ranges[i].ToString()));
            // The event fires for each added range as stored and for each range changed or split
            // by GetRange.
            Assert.Equal(new[] { "0-10[10]", "0-20[20]", "30-35[5]", "33-35[2]" }, modified);
            // The largest free range is 20 long, so a request for 21 gets null.
            Assert.Null(ranges.GetRange(21));
            Assert.False(ranges.HasSize(21));

            // Ranges made while the given sequence is read are handed out from both orders alike.
            ranges = new ReusableRange(new[] { 5 }.Select(n => new Range(0, n)));
            Assert.Equal(5L, ranges.GetRange(5).Size);
            Assert.Equal(0, ranges.Count);
        }

        [Fact]
        public void ReusableRangeMergesAnOverlapAtEitherEndOfTheList()
        {
            var ranges = new ReusableRange();
            ranges.AddRange(0, 30);
            // [5,8) lies inside [0,30) and is merged into it, so after taking 3, no 30-long range
            // remains.
            ranges.AddRange(5, 8);
            ranges.GetRange(3);
            Assert.Null(ranges.GetRange(30));

            ranges = new ReusableRange();
            ranges.AddRange(10, 30);
            // Overlapping ranges added in either order collapse into the single range 0-30.
            ranges.AddRange(5, 15);
            ranges.AddRange(0, 30);
            Assert.Equal(new[] { "0-30[30]" }, Enumerable.Range(0, ranges.Count).Select(i => ranges[i].ToString()));
        }

        private class Person
        {
            public string Name { get; set; }
            public int Age { get; set; }
        }

        [Fact]
        public void IndexSpecificationNamesTheSelectedMembersOnce()
        {
            // Naming Name twice keeps one entry, in first-added order.
            var spec = new IndexSpecification<Person>()
                .Add(p => p.Name)
                .Add(p => p.Age)
                .Add(p => p.Name);
            Assert.Equal(new[] { "Name", "Age" }, spec.IndexedProperties);
            Assert.Equal(new[] { "Age" }, spec.Remove(p => p.Name).IndexedProperties);
            // An expression that is not a plain member access is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => spec.Add(p => p.Name.Length + 1));
        }
    }
}
