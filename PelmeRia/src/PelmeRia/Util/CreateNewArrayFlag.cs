namespace PelmeRia.Util
{
    /// <summary>
    /// 是否创建新数组：AUTO 由结果长度决定
    /// </summary>
    public enum CreateNewArrayFlag
    {
        AUTO,
        TRUE,
        FALSE
    }
}
