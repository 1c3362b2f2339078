namespace PelmeRia
{
    /// <summary>
    /// 无参数、无返回值的方法
    /// </summary>
    public delegate void VoidMethodInvoker();
}
