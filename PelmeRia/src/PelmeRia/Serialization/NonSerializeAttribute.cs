using System;

namespace PelmeRia.Serialization
{
    /// <summary>
    /// 标记不参与序列化的属性或字段
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = true)]
    public sealed class NonSerializeAttribute : Attribute
    {
    }
}
