using System.Collections.Generic;
using System.Net;

namespace PelmeRia.Util
{
    /// <summary>
    /// cookie集合发生变化时的回调，参数为变化的cookie
    /// </summary>
    public delegate void CookieChangedEventHandler(IEnumerable<Cookie> cookies);
}
