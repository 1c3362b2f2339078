/*
 * Two contracts for objects that write and read their own data on a Stream. ISerializable3 also
 * passes the engine's context objects, which track reference numbers for objects and types already
 * written.
 */
using System.IO;

namespace PelmeRia.Serialization
{
    /// <summary>
    /// 自行读写自身数据的对象（第一版）：序列化引擎创建实例后调用 DeSerialize 填充
    /// </summary>
    public interface ISerializable
    {
        void Serialize(Stream stream);

        void DeSerialize(Stream stream);
    }

    /// <summary>
    /// 自行读写自身数据的对象（第三版，带序列化上下文）
    /// </summary>
    public interface ISerializable3
    {
        void Serialize(Stream stream, SerializeContext3 context);

        void DeSerialize(Stream stream, DeSerializeContext2 context);
    }

    /// <summary>
    /// 序列化引擎
    /// </summary>
    public interface ISerializeEngine
    {
    }
}
