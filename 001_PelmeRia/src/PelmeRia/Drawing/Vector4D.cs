using System;
using System.Diagnostics;

namespace PelmeRia.Drawing
{
    /// <summary>
    /// 表示4D矢量
    /// </summary>
    [Serializable]
    [DebuggerDisplay("X={X},Y={Y},Z={Z},W={W}")]
    public class Vector4D : IVector4, IVector
    {
        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public double W { get; set; }
    }
}
