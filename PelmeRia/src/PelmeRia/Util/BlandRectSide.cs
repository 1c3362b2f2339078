/*
 * Bit flags for the edges to round; combine them with |, and All sets all four.
 */
using System;

namespace PelmeRia.Util
{
    /// <summary>
    /// 圆头矩形中要变圆的边
    /// </summary>
    [Flags]
    public enum BlandRectSide
    {
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8,
        All = Left | Top | Right | Bottom
    }
}
