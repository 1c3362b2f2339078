namespace PelmeRia.Serialization
{
    /// <summary>
    /// SerializeEngine3 一次序列化的上下文：已写出的对象与类型的引用编号
    /// </summary>
    public class SerializeContext3 : SerializeContext
    {
    }
}
