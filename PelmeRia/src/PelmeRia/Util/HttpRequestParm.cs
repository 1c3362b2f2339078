using System;

namespace PelmeRia.Util
{
    /// <summary>
    /// http请求参数
    /// </summary>
    public class HttpRequestParm
    {
        /// <summary>
        /// 请求地址
        /// </summary>
        public Uri Uri { get; set; }
    }
}
