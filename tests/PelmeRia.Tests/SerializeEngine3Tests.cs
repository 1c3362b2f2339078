using System.Collections.Generic;
using System.IO;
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
            public void Serialize(Stream stream, SerializeContext3 context) { StreamHelper.Write(stream, secret); }
            public void DeSerialize(Stream stream, DeSerializeContext2 context) { secret = StreamHelper.ReadString(stream); }
        }

        [Fact]
        public void RoundTripKeepsSharedReferencesCyclesCollectionsEnumsAndCustomSerializers()
        {
            var engine = new SerializeEngine3();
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
    }
}
