using System;

namespace PelmeRia.Drawing
{
    /// <summary>
    /// 表示4D矢量 (SerializeEngine3 registers its type; nothing reads its members)
    /// </summary>
    [Serializable]
    public class Vector4D : IVector4, IVector
    {
    }
}
