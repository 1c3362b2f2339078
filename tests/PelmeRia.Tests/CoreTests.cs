/*
 * Checks several small helpers by what they return: the encoding shortcuts, a queue of named
 * actions, a key/value wrapper, a progress base and the message builder that follows inner and
 * loader exceptions. Each test feeds in a value once and asserts on the result or on a log of side
 * effects.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using PelmeRia.Diagnostics;
using Xunit;

namespace PelmeRia.Tests
{
    public class CoreTests
    {
        [Fact]
        public void EncodingsQueuesAndPairs()
        {
            Assert.Equal(936, Encs.GBK.CodePage);
            Assert.Equal(54936, Encs.GB18030.CodePage);
            Assert.Equal("中文", Encs.GB2312.GetString(Encs.GB2312.GetBytes("中文")));

            var log = new List<string>();
            var queue = new ActionQueue();
            // Item "a" has a start and a stop action and item "b" has neither, so the log holds
            // only a's two entries. Calling Start and Stop on an item without actions adds
            // nothing.
            queue.Enqueue(new ActionItem("a", () => log.Add("start a")) { StopAction = () => log.Add("stop a") });
            queue.Enqueue(new ActionItem("b", null));
            while (queue.Count > 0)
            {
                var item = queue.Dequeue();
                item.Start();
                item.Stop();
            }
            Assert.Equal(new[] { "start a", "stop a" }, log);

            // The KeyValuePair converts implicitly into KVData, and KeyStr and ValueStr give "k"
            // and "2".
            KVData<string, int> pair = new KeyValuePair<string, int>("k", 2);
            Assert.Equal("k=2", pair.KeyStr + "=" + pair.ValueStr);

            IProgress progress = new IProgressBase();
            progress.Value = 5;
            // The 5 that was set reads back as 0, so the base progress does not keep a value.
            Assert.Equal(0f, progress.Value);
        }

        [Fact]
        public void ExceptionMessageFollowsInnerAndLoaderExceptions()
        {
            var message = WinLOG.GetExceptionMessage(new InvalidOperationException("outer", new ArgumentException("inner")));
            Assert.Contains("outer", message);
            Assert.Contains("内部异常跟踪", message);
            // The inner exception's text must come after the outer one's.
            Assert.True(message.IndexOf("inner") > message.IndexOf("outer"));

            // One of the loader exceptions is null, yet the message must still carry the text of
            // the other one.
            var load = new ReflectionTypeLoadException(new Type[0], new Exception[] { new TypeLoadException("missing type"), null });
            Assert.Contains("missing type", WinLOG.GetExceptionMessage(load));
            // A null exception gives an empty string, not an exception.
            Assert.Equal(string.Empty, WinLOG.GetExceptionMessage(null));
        }
    }
}
