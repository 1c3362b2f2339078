/*
 * Tests SerializeEngine3 and the pieces around it. Object graphs with cycles, shared references,
 * generic collections, enums and custom or self-serializing types survive a round trip, and data
 * with the older version headers still reads. TypeInfoCache picks the writable members, and
 * SerializedDataEnumator finds framed records in a byte buffer. SerializeEngine3Test.Main runs to
 * completion in its own AppDomain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PelmeRia.Serialization;
using PelmeRia.Util;
using Xunit;

namespace PelmeRia.Tests
{
    public class SerializeEngine3Tests
    {
        public class Node
        {
            public string Name;
            public System.DayOfWeek Day;
            public Node Next;
            public List<Node> Children = new List<Node>();
            public Dictionary<string, List<int>> Scores { get; set; }
            public Money Price;
            public Sealed3 Private3;
        }

        public class Money
        {
            public decimal Amount;
        }

        /// <summary>Keeps its value where only its own Serialize/DeSerialize reach.</summary>
        public class Sealed3 : ISerializable3
        {
            private string secret;
            public string Secret { get { return secret; } }
            public Sealed3 With(string value) { secret = value; return this; }
            /// <summary>
            /// Writes and reads one string with StreamHelper, so the two methods must keep the same
            /// order and format.
            /// </summary>
            public void Serialize(Stream stream, SerializeContext3 context) { StreamHelper.Write(stream, secret); }
            public void DeSerialize(Stream stream, DeSerializeContext2 context) { secret = StreamHelper.ReadString(stream); }
        }

        [Fact]
        public void RoundTripKeepsSharedReferencesCyclesCollectionsEnumsAndCustomSerializers()
        {
            var engine = new SerializeEngine3();
            // Registered by type, so the engine uses these delegates for each Money value it meets
            // in the graph.
            engine.CustomSerialize.Add(typeof(Money), new CustomSerializer3
            {
                // Stored in cents, so a wrong path shows up as a wrong amount.
                Serialize = (target, stream, context) => StreamHelper.Write(stream, (long)(((Money)target).Amount * 100)),
                DeSerialize = (stream, context) => new Money { Amount = StreamHelper.ReadInt64(stream) / 100m },
            });
            var shared = new Node { Name = "shared" };
            var root = new Node
            {
                Name = "root",
                Day = System.DayOfWeek.Friday,
                Scores = new Dictionary<string, List<int>> { { "a", new List<int> { 1, 2 } }, { "b", new List<int>() } },
                Price = new Money { Amount = 12.34m },
                Private3 = new Sealed3().With("hidden"),
            };
            // The self-reference and the child listed twice check that identity is kept: the copy
            // points to itself and holds one shared child twice.
            root.Next = root;
            root.Children.Add(shared);
            root.Children.Add(shared);

            var copy = (Node)engine.DeSerialize(engine.Serialize(root));

            Assert.Equal("root", copy.Name);
            Assert.Equal(System.DayOfWeek.Friday, copy.Day);
            Assert.Same(copy, copy.Next);
            Assert.Equal(2, copy.Children.Count);
            Assert.Same(copy.Children[0], copy.Children[1]);
            Assert.Equal("shared", copy.Children[0].Name);
            Assert.Equal(new[] { 1, 2 }, copy.Scores["a"]);
            Assert.Empty(copy.Scores["b"]);
            Assert.Equal(12.34m, copy.Price.Amount);
            Assert.Equal("hidden", copy.Private3.Secret);
        }

        /// <summary>Implements only PelmeRia's first ISerializable; its state is private.</summary>
        public class Legacy : ISerializable
        {
            private int[] values = new int[0];
            public int[] Values { get { return values; } }
            public Legacy With(params int[] items) { values = items; return this; }
            public void Serialize(Stream stream)
            {
                StreamHelper.Write(stream, values.Length);
                foreach (int v in values) StreamHelper.Write(stream, v);
            }
            public void DeSerialize(Stream stream)
            {
                values = new int[StreamHelper.ReadInt32(stream)];
                for (int i = 0; i < values.Length; i++) values[i] = StreamHelper.ReadInt32(stream);
            }
        }

        [Fact]
        public void ObjectsImplementingOnlyISerializableWriteAndReadThemselves()
        {
            // Legacy's state is reachable only through its own Serialize, which writes the count
            // and then each int, and DeSerialize, which reads them back in that order.
            var copy = (Legacy)SerializeHelper.DeSerialize(SerializeHelper.Serialize(new Legacy().With(3, 1, 4)));

            Assert.Equal(new[] { 3, 1, 4 }, copy.Values);
        }

        [Fact]
        public void DataOfVersionsOneAndTwoIsReadAfterItsHeaderAndLength()
        {
            var engine = new SerializeEngine3();
            byte[] v3 = engine.Serialize("text");
            byte[] v2 = (byte[])v3.Clone();
            // Byte 5 holds the version digit after the "V" at byte 4, so rewriting it gives
            // version 2 data with an identical body.
            v2[5] = (byte)'2';
            // Version 1 has no "V" mark: its length follows "SER:".
            byte[] v1 = v3.Take(4).Concat(v3.Skip(6)).ToArray();
            Assert.Equal("text", engine.DeSerialize(v2));
            Assert.Equal("text", engine.DeSerialize(v1));
        }

        public class Sample
        {
            public string Zeta;
            public int Alpha;
            public readonly int Fixed = 1;
            [NonSerialize] public string Skipped;
            public int Beta { get; set; }
            public int ReadOnly { get { return 0; } }
        }

        [Fact]
        public void TypeInfoCacheKeepsWritableMembersInNameOrderAndLeavesSelfSerializingTypesAlone()
        {
            TypeInfo info = TypeInfoCache.GetTypeInfo(typeof(Sample));
            TypeInfo legacy = TypeInfoCache.GetTypeInfo(typeof(Legacy));

            // Fields come back sorted by name; the readonly Fixed and the [NonSerialize] Skipped
            // are left out.
            Assert.Equal(new[] { "Alpha", "Zeta" }, info.Fields.Select(f => f.Name));
            // ReadOnly has no setter, so only Beta is kept.
            Assert.Equal(new[] { "Beta" }, info.Properties.Select(p => p.Name));
            Assert.True(info.CanCtor);
            Assert.True(legacy.IsISerializable);
            // A type that serializes itself gets no member list, so Fields is null rather than
            // empty.
            Assert.Null(legacy.Fields);
        }

        [Fact]
        public void SerializedDataEnumatorFindsFramedRecordsAndStopsAtATruncatedOne()
        {
            var buffer = new List<byte> { 1, 2, 3 };
            AddRecord(buffer, 4);
            buffer.AddRange(new byte[] { 9, 9 });
            AddRecord(buffer, 6);
            int truncated = buffer.Count;
            AddRecord(buffer, 20);
            // Cutting the last 10 bytes leaves the third record's header whole but its 20-byte
            // payload short.
            buffer.RemoveRange(buffer.Count - 10, 10);

            var records = new SerializedDataEnumator(buffer.ToArray());

            Assert.True(records.MoveNext());
            // The first record starts at offset 3, after the three loose bytes, and the second at
            // 18, after the two bytes of 9.
            Assert.Equal(new[] { 3, 16 }, new[] { records.Start, records.End });
            Assert.True(records.MoveNext());
            Assert.Equal(new[] { 18, 33 }, new[] { records.Start, records.End });
            Assert.False(records.MoveNext());
            // RestOffset points at the start of the cut record, where the unread bytes begin.
            Assert.Equal(truncated, records.RestOffset);
        }

        /// <summary>
        /// Frames a payload as the SIGN bytes, then a length from BitConverter in machine byte
        /// order, then that many bytes of 7.
        /// </summary>
        private static void AddRecord(List<byte> buffer, int payloadLength)
        {
            buffer.AddRange(SerializedDataEnumator.SIGN);
            buffer.AddRange(BitConverter.GetBytes(payloadLength));
            buffer.AddRange(Enumerable.Repeat((byte)7, payloadLength));
        }

        /// <summary>Runs SerializeEngine3Test.Main in its own domain whose base directory is a
        /// temp folder, where its *.ser files land.</summary>
        public class MainRunner : MarshalByRefObject
        {
            /// <summary>
            /// Called through a proxy, so Main runs inside the other domain and its .ser files go
            /// under that domain's base directory.
            /// </summary>
            public void Run() { SerializeEngine3Test.Main(); }
        }

        [Fact]
        public async Task SerializeEngine3TestMainRunsToItsEnd()
        {
            string dir = Path.Combine(Path.GetTempPath(), "se3test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // ApplicationBase is the fresh temp folder, which the finally block deletes after
            // unloading the domain.
            AppDomain domain = AppDomain.CreateDomain("SerializeEngine3Test", null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                // CodeBase is a file URI; LocalPath turns it into the path
                // CreateInstanceFromAndUnwrap needs to load this assembly in the new domain.
                string assembly = new Uri(typeof(MainRunner).Assembly.CodeBase).LocalPath;
                var runner = (MainRunner)domain.CreateInstanceFromAndUnwrap(assembly, typeof(MainRunner).FullName);
                Task run = Task.Run(() => runner.Run());

                // WhenAny returns the run task only if it finished within 60 seconds, and awaiting
                // it afterwards rethrows any exception Main threw.
                Assert.Same(run, await Task.WhenAny(run, Task.Delay(TimeSpan.FromSeconds(60))));
                await run;
                Assert.Contains(Path.Combine(dir, "ISerializable3Test.ser"), Directory.GetFiles(dir));
            }
            finally
            {
                // Unload comes before Delete so that the domain is finished with its base
                // directory when the directory is removed.
                AppDomain.Unload(domain);
                Directory.Delete(dir, true);
            }
        }
    }
}
