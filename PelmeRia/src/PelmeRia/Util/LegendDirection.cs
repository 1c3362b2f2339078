namespace PelmeRia.Util
{
    /// <summary>
    /// 图例方向
    /// </summary>
    public enum LegendDirection
    {
        /// <summary>
        /// 水平
        /// </summary>
        Horizontal,
        /// <summary>
        /// 竖直
        /// </summary>
        Vertical
    }
}
