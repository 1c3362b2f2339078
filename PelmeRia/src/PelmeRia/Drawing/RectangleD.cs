/*
 * A mutable double-precision rectangle stored as its two corners rather than as origin and size.
 * Nothing keeps XMin at or below XMax, so callers must put the corners in order themselves.
 */
using System;
using System.Diagnostics;

namespace PelmeRia.Drawing
{
    /// <summary>
    /// 以最小角点与最大角点表示的矩形（双精度）
    /// </summary>
    [Serializable]
    [DebuggerDisplay("({XMin},{YMin})-({XMax},{YMax})")]
    public struct RectangleD
    {
        public RectangleD(double xMin, double yMin, double xMax, double yMax)
            : this()
        {
            this.XMin = xMin;
            this.YMin = yMin;
            this.XMax = xMax;
            this.YMax = yMax;
        }

        public double XMin { get; set; }

        public double YMin { get; set; }

        public double XMax { get; set; }

        public double YMax { get; set; }
    }
}
