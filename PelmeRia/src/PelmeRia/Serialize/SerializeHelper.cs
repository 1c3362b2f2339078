/*
 * Format-keyed entry points for binary serialization. Both methods hand the data straight to
 * PelmeRia.Util.SerializeHelper, so the bytes use the shared SerializeEngine3 format and can be
 * read back with DeserializeFromBinary.
 */
namespace PelmeRia.Serialize
{
    /// <summary>
    /// 序列化格式
    /// </summary>
    public enum ServializeType
    {
        /// <summary>
        /// SerializeEngine3 的字节格式
        /// </summary>
        Binary,
    }

    /// <summary>
    /// 按格式序列化、反序列化对象
    /// </summary>
    public static class SerializeHelper
    {
        public static byte[] SerializeToBinary(object target, ServializeType type)
        {
            return PelmeRia.Util.SerializeHelper.Serialize(target);
        }

        public static object DeserializeFromBinary(byte[] data, ServializeType type)
        {
            return PelmeRia.Util.SerializeHelper.DeSerialize(data);
        }
    }
}
