namespace PelmeRia.Util
{
    /// <summary>
    /// 漫游探测的结果
    /// </summary>
    public enum RoamState
    {
        /// <summary>
        /// 可以漫游到此处
        /// </summary>
        CanRoam,
        /// <summary>
        /// 不可漫游到此处
        /// </summary>
        CanNotRoam
    }

    /// <summary>
    /// 漫游时探测指定行列(及其索引)的回调
    /// </summary>
    public delegate RoamState TrackingHandler(ref int row, ref int column, ref int index);
}
