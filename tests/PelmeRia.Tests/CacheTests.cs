/*
 * Exercises the sorted cache of idxdata entries, the shared cache factory and the expiry event.
 * Entries are written out of order and read back by exact key, by key range, by time range and by
 * page, and a missing key gives null.
 */
using System;
using System.Linq;
using PelmeRia.Cache;
using Xunit;

namespace PelmeRia.Tests
{
    public class CacheTests
    {
        /// <summary>
        /// Each entry's key is expected to equal these ticks, so the keys in the tests are plain
        /// numbers.
        /// </summary>
        private static idxdata At(long ticks)
        {
            return new idxdata(new DateTime(ticks));
        }

        [Fact]
        public void SearchableCacheSortsWritesAndReadsExactRangesAndPages()
        {
            var cache = new SearchableCache();
            foreach (var key in new long[] { 5, 1, 3 })
                cache.Write(At(key));
            Assert.Equal(new long[] { 1, 3, 5 }, cache.ReadKeys());

            Assert.Equal(3, cache.ReadOne(3, true).GetKey());
            Assert.Null(cache.ReadOne(4, true));
            // With exact set to false, the miss at 4 yields 5, the next stored key.
            Assert.Equal(5, cache.ReadOne(4, false).GetKey());
            // A missing key keeps its slot as null, which the projection shows as 0.
            Assert.Equal(new long[] { 3, 0 }, cache.Read(new long[] { 3, 4 }, true).Select(d => d == null ? 0 : d.GetKey()));
            Assert.Equal(new long[] { 3 }, cache.Read(2, 4).Select(d => d.GetKey()));
            // The later time is given first, yet all three keys are expected, so the order of the
            // bounds does not matter.
            Assert.Equal(new long[] { 1, 3, 5 }, cache.Read(new DateTime(9), new DateTime(0)).Select(d => d.GetKey()));
            // An empty range gives null, not an empty sequence.
            Assert.Null(cache.Read(6, 9));

            for (long key = 10; key < 20; key++)
                cache.Write(At(key));
            int total;
            // Keys 10 to 19 make ten entries in range, and skipping 8 leaves only 18 and 19, fewer
            // than the 5 asked for, while total still counts all ten.
            Assert.Equal(new long[] { 18, 19 }, cache.Read(10, 19, 8, 5, out total).Select(d => d.GetKey()));
            Assert.Equal(10, total);
        }

        [Fact]
        public void SearchableCacheReadsToTheEndAndAddItemRefusesUnsortedKeys()
        {
            var cache = new SearchableCache();
            cache.AddItem(new[] { At(1), At(3), At(5), At(7) });
            int total;
            // int.MaxValue as the count reads to the end, so skipping two of 1, 3, 5, 7 leaves 5
            // and 7.
            Assert.Equal(new long[] { 5, 7 }, cache.Read(0, 9, 2, int.MaxValue, out total).Select(d => d.GetKey()));
            Assert.Throws<ArgumentException>(() => cache.AddItem(new[] { At(5), At(1), At(3) }));
        }

        [Fact]
        public void CacheFactorySharesOneCacheAndCacheDependRaisesExpiry()
        {
            Assert.Same(CacheFactory.Create(), CacheFactory.Create());
            Assert.NotSame(CacheFactory.Create(), CacheFactory.CreateNew());

            var depend = new CacheDepend { Expiration = DateTime.Now.AddMinutes(1) };
            object sender = null;
            depend.CacheExpired += (s, e) => sender = s;
            // Clearing the flag raises nothing, and only setting it to true raises the event, with
            // the depend as sender.
            depend.IsExpired = false;
            Assert.Null(sender);
            depend.IsExpired = true;
            Assert.Same(depend, sender);
        }
    }
}
