namespace PelmeRia.Util
{
    /// <summary>
    /// StreamHelper 写入画刷时的类型标记，名称与画刷类名相同；0 表示其它画刷（只写标记）
    /// </summary>
    public enum BrushType : byte
    {
        SolidBrush = 1,
        HatchBrush,
        TextureBrush,
        LinearGradientBrush,
    }
}
