namespace PelmeRia.Drawing
{
    /// <summary>
    /// 矢量
    /// </summary>
    public interface IVector
    {
    }

    /// <summary>
    /// 3D 矢量
    /// </summary>
    public interface IVector3
    {
    }

    /// <summary>
    /// 4D 矢量
    /// </summary>
    public interface IVector4
    {
    }
}
