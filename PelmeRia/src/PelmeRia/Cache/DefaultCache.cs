namespace PelmeRia.Cache
{
    /// <summary>
    /// 默认缓存
    /// </summary>
    public class DefaultCache : ICache
    {
    }
}
