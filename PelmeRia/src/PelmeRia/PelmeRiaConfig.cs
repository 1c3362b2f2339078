namespace PelmeRia
{
    /// <summary>
    /// 类库的全局配置
    /// </summary>
    public static class PelmeRiaConfig
    {
        /// <summary>
        /// 调试状态：为true时 MP.IsWaitTimeout 永不超时（断点会拖长等待）
        /// </summary>
        public static bool Debug;
    }
}
