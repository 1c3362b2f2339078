/*
 * Holds expiry data for a cache entry and raises CacheExpired whenever IsExpired is set to true,
 * letting subscribers react to invalidation.
 */
using System;

namespace PelmeRia.Cache
{
    /// <summary>
    /// 摘要:
    ///     缓存条目的过期信息，失效时触发通知。
    /// </summary>
    public class CacheDepend
    {
        public DateTime Expiration { get; set; }
        public TimeSpan TermTime { get; set; }

        public bool IsExpired {
            get
            {
                return this._isExpired;
            }
            // Every assignment of true fires the event, even when the entry was already expired;
            // assigning false never does.
            set
            {
                this._isExpired = value;
                if (this._isExpired)
                {
                    OnCacheExpire(this, new EventArgs());
                }
            }
        }

        public event EventHandler CacheExpired;


        /// <summary>
        /// 当缓存失效时触发
        /// </summary>
        protected void OnCacheExpire(object sender, EventArgs args)
        {
            // Checking for null avoids an exception when no handler is subscribed.
            if (CacheExpired != null)
            {
                CacheExpired(sender, args);
            }
        }

        private bool _isExpired = false;
    }
}
