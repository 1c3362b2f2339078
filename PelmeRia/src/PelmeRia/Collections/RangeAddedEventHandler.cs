namespace PelmeRia.Collections
{
    /// <summary>
    /// 添加或移除空闲区域时的事件处理
    /// </summary>
    /// <param name="sender">区域管理对象</param>
    /// <param name="item">添加或移除的空闲区域</param>
    public delegate void RangeAddedEventHandler(ReusableRange sender, Range item);
}
