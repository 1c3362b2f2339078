/*
 * Deep-copies an object by serializing it to bytes with SerializeHelper's binary mode and
 * deserializing those bytes into a new object.
 */
using PelmeRia.Serialize;
namespace PelmeRia
{
    public static class CloneHelper
    {
        public static object Clone(object source)
        {
            byte[] data = SerializeHelper.SerializeToBinary(source, ServializeType.Binary);
            return SerializeHelper.DeserializeFromBinary(data, ServializeType.Binary);
        }

    }
}
