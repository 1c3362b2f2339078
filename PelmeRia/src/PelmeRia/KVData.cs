using System.Collections.Generic;

namespace PelmeRia
{
    /// <summary>
    /// KeyValuePair的包装，以可取得string的Key和Value
    /// </summary>
    public class KVData<K, V>
    {
        /// <summary>
        /// Key
        /// </summary>
        public K Key;
        /// <summary>
        /// Value
        /// </summary>
        public V Value;

        /// <summary>
        /// 构造函数
        /// </summary>
        public KVData()
        {
        }
       
        /// <summary>
        /// 构造函数
        /// </summary>
        public KVData(K Key,V Value)
        {
            this.Key = Key;
            this.Value = Value;
        }
        /// <summary>
        /// 隐式由KeyValuePair转为KVData
        /// </summary>
        public static implicit operator KVData<K, V>(KeyValuePair<K, V> target)
        {
            // Each conversion allocates a new instance.
            return new KVData<K, V>(){Key=target.Key,Value=target.Value};
        }
        /// <summary>
        /// 转换为KeyValuePair
        /// </summary>
        public KeyValuePair<K, V> ToKV()
        {
            // Returns a copy, so later changes to Key or Value do not reach it.
            return new KeyValuePair<K, V>(Key, Value);
        }
        /// <summary>
        /// Key的字符串形式
        /// </summary>
        public string KeyStr
        {
            // Throws NullReferenceException when Key is a null reference, including on a KVData
            // made with the parameterless constructor.
            get { return Key.ToString(); }
        }
        /// <summary>
        /// Value的字符串形式
        /// </summary>
        public string ValueStr
        {
            // Throws the same way when Value is a null reference.
            get { return Value.ToString(); }
        }
    }
}
