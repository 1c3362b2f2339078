using System;

namespace PelmeRia.Cache
{
    /// <summary>
    /// 可缓存的数据,按键排序和检索
    /// </summary>
    public interface ICacheable
    {
        /// <summary>
        /// 获取排序和检索用的键
        /// </summary>
        long GetKey();
    }

    /// <summary>
    /// 时间索引数据(键为时间的Ticks)
    /// </summary>
    public class idxdata : ICacheable
    {
        /// <summary>
        /// 索引时间
        /// </summary>
        public DateTime Time;

        public idxdata(DateTime time)
        {
            this.Time = time;
        }

        public long GetKey()
        {
            return this.Time.Ticks;
        }
    }
}
