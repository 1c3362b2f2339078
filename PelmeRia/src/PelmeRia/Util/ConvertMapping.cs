/*
 * Converts text to the requested type through the string ChangeType extension method.
 */
using System;

namespace PelmeRia.Util
{
    /// <summary>
    /// 将文本转换为指定类型的对象，与Converters.ChangeType相同
    /// </summary>
    public static class ConvertMapping
    {
        public static object ConvertToObject(Type type, string value)
        {
            return value.ChangeType(type);
        }
    }
}
