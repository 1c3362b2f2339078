/*
 * Swaps the process console streams for string readers and writers to check ConsoleHelper prompts,
 * typed parsing and ordered output, and that ConsoleRedirection raises one event per write. Each
 * test puts the old streams back in finally because Console is shared across the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using PelmeRia.IO;
using PelmeRia.Util;
using Xunit;

namespace PelmeRia.Tests
{
    public class ConsoleTests
    {
        [Fact]
        public void ConsoleHelperReadsTypedInputAndWritesInOrder()
        {
            var input = Console.In;
            var console = Console.Out;
            var output = new StringWriter();
            // Three input lines, 42, an empty line and 25, one for each read below.
            Console.SetIn(new StringReader("42\n\n25\n"));
            Console.SetOut(output);
            try
            {
                Assert.Equal(42, ConsoleHelper.Read<int>("n"));
                // The empty line gives the default 0 instead of failing.
                Assert.Equal(0, ConsoleHelper.Read<int>("m"));
                Assert.Equal(25.0, ConsoleHelper.Read<double?>("x"));
                // Each prompt is its name and a colon, with no line break.
                Assert.StartsWith("n:m:x:", output.ToString());

                ConsoleHelper.Write("a{0}", -1, -1, 1);
                ConsoleHelper.WriteLine("b{0}", -1, -1, 2);
                ConsoleHelper.Write("c");
                var expected = "n:m:x:a1b2" + output.NewLine + "c";
                // The output is polled for up to five seconds because the writes are not expected
                // to show up at once.
                var until = DateTime.Now.AddSeconds(5);
                while (output.ToString() != expected && DateTime.Now < until) Thread.Sleep(10);
                Assert.Equal(expected, output.ToString());
            }
            finally
            {
                Console.SetIn(input);
                Console.SetOut(console);
            }
        }

        [Fact]
        public void ConsoleRedirectionRaisesAnEventPerWrite()
        {
            var texts = new List<string>();
            var redirection = new ConsoleRedirection();
            redirection.ConsoleRedirected += texts.Add;
            var console = Console.Out;
            Console.SetOut(redirection);
            try
            {
                Console.Write("ab");
                Console.WriteLine(5);
                Console.Write("{0}-{1}", 1, 2);
                Console.Write((string)null);
                Console.WriteLine((string)null);
            }
            finally
            {
                Console.SetOut(console);
            }
            // A WriteLine with a value arrives as two events, first the value and then the line
            // break, while a null Write raises none.
            Assert.Equal(new[] { "ab", "5", "\r\n", "1-2", "\r\n" }, texts);
        }
    }
}
