/*
 * Sends all serialization through one static SerializeEngine3 created with the class, so every
 * caller on every thread shares that engine.
 */
using PelmeRia.Serialization;

namespace PelmeRia.Util
{
    /// <summary>
    /// 用一个共用的 SerializeEngine3 序列化、反序列化对象
    /// </summary>
    public static class SerializeHelper
    {
        private static readonly SerializeEngine3 engine = new SerializeEngine3();

        public static byte[] Serialize(object target)
        {
            return engine.Serialize(target);
        }

        public static object DeSerialize(byte[] data)
        {
            return engine.DeSerialize(data);
        }
    }
}
