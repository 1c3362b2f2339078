namespace PelmeRia.Communication
{
    /// <summary>
    /// 带类型返回值的调用结果
    /// </summary>
    public class InvokeResult<T>
    {
        /// <summary>
        /// 返回值
        /// </summary>
        public T Value { get; set; }

        /// <summary>
        /// 执行状态
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string Error { get; set; }
    }
}
