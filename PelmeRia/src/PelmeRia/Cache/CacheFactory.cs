namespace PelmeRia.Cache
{
    /// <summary>
    /// 缓存工厂(在设计阶段特别预留了方便的扩展工厂)
    /// </summary>
    public class CacheFactory
    {
        /// <summary>
        /// 默认缓存
        /// </summary>
        static ICache _cache = new DefaultCache();
        /// <summary>
        /// 创建缓存
        /// </summary>
        /// <returns></returns>
        public static ICache Create()
        {
            // Returns the same shared instance on every call until SetCache replaces it.
            return _cache;
        }
        /// <summary>
        /// 初始化新缓存
        /// </summary>
        /// <returns></returns>
        public static ICache CreateNew()
        {
            // A separate instance that is not shared through Create.
            return new DefaultCache(); 
        }
        /// <summary>
        /// 设置新的缓存
        /// </summary>
        /// <param name="cache"></param>
        public static void SetCache(ICache cache)
        {
            // Affects only later Create calls; holders of the old instance keep it. A null here
            // makes Create return null.
            _cache = cache;
        }
        
    }
}
