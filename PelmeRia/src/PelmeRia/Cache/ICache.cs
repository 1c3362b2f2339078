namespace PelmeRia.Cache
{
    /// <summary>
    /// 缓存(由<see cref="CacheFactory"/>创建和分发)
    /// </summary>
    public interface ICache
    {
    }
}
