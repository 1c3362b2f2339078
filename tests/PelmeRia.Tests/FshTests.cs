/*
 * Exercises the FSH file helpers inside a temporary folder that is created per test instance and
 * deleted in Dispose. xUnit builds a new instance for each test, so every test gets its own
 * folder. The tests cover cloning and serialized round trips, a delayed write that only lands once
 * calls stop, a write whose backup a later read falls back to, directory copying and searching,
 * detecting files held open, and reading INI values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using PelmeRia.Util;
using Xunit;

namespace PelmeRia.Tests
{
    public class FshTests : IDisposable
    {
        /// <summary>
        /// A plain item; the copies are compared on its two fields.
        /// </summary>
        public class Item
        {
            public string Name;
            public int Value;
        }

        private readonly string dir = Path.Combine(Path.GetTempPath(), "fsh-" + Guid.NewGuid().ToString("N"));

        public FshTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CloneAndObjectFilesGiveSeparateEqualCopies()
        {
            var items = new List<Item> { new Item { Name = "a", Value = 1 }, new Item { Name = "b", Value = 2 } };
            string file = Path.Combine(dir, "items.ser");

            // Both the clone and the object read back from the file must be new Item objects
            // carrying the same names and values.
            var clone = (List<Item>)CloneHelper.Clone(items);
            FSH.WriteObject(items, file, false);
            var read = FSH.ReadObject<List<Item>>(file);

            foreach (var copy in new[] { clone, read })
            {
                Assert.NotSame(items[0], copy[0]);
                Assert.Equal(new[] { "a", "b" }, copy.ConvertAll(i => i.Name));
                Assert.Equal(new[] { 1, 2 }, copy.ConvertAll(i => i.Value));
            }
        }

        [Fact]
        public void DelayedWriteObjectWritesTheLastObjectOnceTheCallsStop()
        {
            string file = Path.Combine(dir, "delayed.ser");

            // Two calls 1 s apart, each with a 1500 ms delay. The first write would be due at 1.5
            // s, but the second call restarts the wait, so nothing is written until about 2.5 s,
            // and then it holds "second".
            FSH.WriteObject(new Item { Name = "first" }, file, false, 1500);
            Thread.Sleep(1000);
            FSH.WriteObject(new Item { Name = "second" }, file, false, 1500);
            Thread.Sleep(1000);
            // 2 s after the first call: only a delay counted from the last call is still waiting.
            Assert.False(File.Exists(file));
            var watch = Stopwatch.StartNew();
            while (!File.Exists(file) && watch.ElapsedMilliseconds < 5000) Thread.Sleep(50);
            // A short pause after the file appears lets the write finish before it is read.
            Thread.Sleep(100);

            Assert.Equal("second", FSH.ReadObject<Item>(file).Name);
        }

        [Fact]
        public void WriteAllBytesKeepsABackupThatReadAllBytesFallsBackTo()
        {
            string name = Guid.NewGuid().ToString("N") + ".bin";
            string file = Path.Combine(dir, name);
            var bytes = new byte[] { 1, 2, 3 };
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            try
            {
                FSH.WriteAllBytes(file, bytes, true);
                Assert.Equal(bytes, FSH.ReadAllBytes(file));
                // After the file is deleted, ReadAllBytes still returns the bytes, which must come
                // from the backup kept because the last argument was true.
                File.Delete(file);

                Assert.Equal(bytes, FSH.ReadAllBytes(file));
            }
            finally
            {
                // The backup lands somewhere under the application data folder. Every subfolder
                // loses its file of this unique name, and an emptied PelmeRia folder is removed.
                foreach (string sub in Directory.GetDirectories(appData))
                {
                    File.Delete(Path.Combine(sub, name));
                    if (Path.GetFileName(sub) == "PelmeRia" && Directory.GetFileSystemEntries(sub).Length == 0)
                        Directory.Delete(sub);
                }
            }
        }

        [Fact]
        public void CopyDirectoryAndFindFileWalkTheTree()
        {
            string source = Path.Combine(dir, "src");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "a.txt"), "A");
            File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "B");
            string target = Path.Combine(dir, "dst");

            FSH.CopyDirectory(source, target);

            Assert.Equal("A", File.ReadAllText(Path.Combine(target, "a.txt")));
            Assert.Equal("B", File.ReadAllText(Path.Combine(target, "sub", "b.txt")));
            // FindFile returns the full path in the listed folder where the name exists; b.txt
            // exists only in sub.
            Assert.Equal(Path.Combine(target, "sub", "b.txt"), FSH.FindFile("b.txt", new[] { target, Path.Combine(target, "sub") }));
        }

        [Fact]
        public void IsFileUsingTellsWhetherTheFileIsOpenElsewhere()
        {
            string file = Path.Combine(dir, "busy.txt");
            File.WriteAllText(file, "x");

            Assert.False(FSH.IsFileUsing(file));
            // While a read handle is open the file counts as in use; after it closes, or if the
            // file is missing, it does not.
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.True(FSH.IsFileUsing(file));
            Assert.False(FSH.IsFileUsing(file));
            Assert.False(FSH.IsFileUsing(Path.Combine(dir, "missing.txt")));
        }

        [Fact]
        public void ReadIniValueReadsTheKeyOfItsSection()
        {
            string file = Path.Combine(dir, "settings.ini");
            // Section and key match regardless of case, the comment line is skipped and the value
            // is trimmed. A missing key gives an empty string.
            File.WriteAllText(file, "[other]\nname=wrong\n[Main]\n; comment\nName = right \n");

            Assert.Equal("right", FSH.ReadIniValue("main", "name", file));
            Assert.Equal("", FSH.ReadIniValue("main", "absent", file));
        }
    }
}
