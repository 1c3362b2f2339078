/*
 * A mutable 2D vector of doubles. Because it is a class, assigning it shares one instance, and
 * Clone gives an independent copy with the same X and Y.
 */
using System;
using System.Diagnostics;

namespace PelmeRia.Drawing
{
    /// <summary>
    /// 表示2D矢量
    /// </summary>
    [Serializable]
    [DebuggerDisplay("X={X},Y={Y}")]
    public class Vector2D : IVector
    {
        /// <summary>
        /// 构造一个新的2D矢量
        /// </summary>
        public Vector2D()
        {
        }

        /// <summary>
        /// 构造一个新的2D矢量
        /// </summary>
        public Vector2D(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public Vector2D Clone()
        {
            return new Vector2D(this.X, this.Y);
        }
    }
}
