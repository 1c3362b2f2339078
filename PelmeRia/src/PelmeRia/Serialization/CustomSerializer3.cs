using System;

namespace PelmeRia.Serialization
{
    /// <summary>
    /// 某一类型的自定义读写方法，登记在 SerializeEngine3.CustomSerialize 中
    /// </summary>
    public class CustomSerializer3
    {
        public SerializeEngine3.SerializeMethodHandler3 Serialize;

        public SerializeEngine3.DeSerializeMethodHandler3 DeSerialize;
    }

    /// <summary>
    /// 反序列化时解析类型名：resolvedType 为引擎自己找到的类型（可能为 null），
    /// 返回非 null 的类型时改用它
    /// </summary>
    public delegate Type ParseTypeEventHandler(string typeName, Type resolvedType);
}
