/*
 * Checks the extension helpers on arrays, sequences, queues, dictionaries and lists, each against
 * a small literal input.
 */
using System.Collections.Generic;
using System.Linq;
using PelmeRia.Util;
using Xunit;

namespace PelmeRia.Tests
{
    public class CollectionHelperTests
    {
        [Fact]
        public void ListAndDictionaryHelpers()
        {
            Assert.Equal(new[] { 2, 3 }, new[] { 1, 2, 3, 4 }.ToArray(1, 2));
            // A count past the end is clipped, so from index 2 only 3 and 4 remain.
            Assert.Equal(new[] { 3, 4 }, new[] { 1, 2, 3, 4 }.ToArray(2, 10));
            Assert.Equal(new[] { 2, 3 }, Enumerable.Range(1, 4).ToArray(1, 2));
            Assert.Equal(new[] { 1, 2, 3 }, new[] { 1 }.Mearge(new[] { 2 }, new[] { 3 }));

            var queue = new Queue<int>(new[] { 1, 2, 3 });
            Assert.Equal(new[] { 1, 2 }, queue.Dequeue(2));
            var dic = new Dictionary<string, List<int>>();
            // GetValue is expected to add an empty list for a missing key, so the Add lands in the
            // dictionary.
            dic.GetValue("a").Add(1);
            Assert.Equal(new[] { 1 }, dic["a"]);
            Assert.Equal("a", dic.GetKeyAt(0));
            int idx = 0;
            var list = new List<string> { "x", "y" };
            // Starting at 0, the first call gives "y", so the index moves before the read and
            // wraps past the end: 1, 0, 1.
            Assert.Equal(new[] { "y", "x", "y" }, new[] { list.GetElement(ref idx), list.GetElement(ref idx), list.GetElement(ref idx) });

            var numbers = new List<int> { 1, 2, 3, 4, 2 };
            // The count returned covers both 2s and the 4.
            Assert.Equal(3, numbers.RemoveAll(n => n % 2 == 0));
            Assert.Equal(new[] { 1, 3 }, numbers);
            numbers.AddExceptNull(5);
            // The returned list has 3 and the newly added 5 removed.
            Assert.Equal(new[] { 1 }, numbers.RemoveExtis(new[] { 3, 5 }));
            Assert.Equal("a;b", new[] { "a", "b" }.JoinWith(";"));
        }
    }
}
