/*
 * Checks two geometry helpers. A Vector2List must come back with its points in order after its own
 * stream serialization and after SerializeHelper's round trip. Its Extent, and GetRect on a plain
 * list, must give the bounding box, with GetRect leaving null entries out.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PelmeRia.Drawing;
using PelmeRia.Util;
using Xunit;

namespace PelmeRia.Tests
{
    public class VectorTests
    {
        [Fact]
        public void Vector2ListSerializesItsPointsAndGivesItsBoundingBox()
        {
            var points = new Vector2List();
            points.Add(1, 5);
            points.Add(4, 2);
            var stream = new MemoryStream();
            points.Serialize(stream);
            // Serialize leaves the stream position at the end of what it wrote, so the stream is
            // rewound before DeSerialize reads it.
            stream.Position = 0;
            var read = new Vector2List();
            read.DeSerialize(stream);
            var copy = (Vector2List)SerializeHelper.DeSerialize(SerializeHelper.Serialize(points));

            RectangleD extent = points.Extent;
            // The box takes the smallest and largest value of each axis from (1,5) and (4,2): X
            // runs 1..4 and Y runs 2..5.
            Assert.Equal(new[] { 1.0, 2.0, 4.0, 5.0 }, new[] { extent.XMin, extent.YMin, extent.XMax, extent.YMax });
            Assert.Equal(new[] { 1.0, 5.0, 4.0, 2.0 }, read.SelectMany(p => new[] { p.X, p.Y }));
            Assert.Equal(new[] { 1.0, 5.0, 4.0, 2.0 }, copy.SelectMany(p => new[] { p.X, p.Y }));
        }

        [Fact]
        public void GetRectSkipsNullPoints()
        {
            var points = new List<Vector2D> { new Vector2D(-3, 0), null, new Vector2D(2, 7) };

            RectangleD rect = points.GetRect();

            // With the null skipped, the box spans (-3,0) to (2,7).
            Assert.Equal(new[] { -3.0, 0.0, 2.0, 7.0 }, new[] { rect.XMin, rect.YMin, rect.XMax, rect.YMax });
        }
    }
}
