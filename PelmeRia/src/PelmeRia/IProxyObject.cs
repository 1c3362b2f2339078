namespace PelmeRia
{
    /// <summary>
    /// ProxyObject 动态生成的代理：包装一个对象，成员被改写时发出 MemberChanged
    /// </summary>
    public interface IProxyObject
    {
        /// <summary>
        /// 被代理的对象
        /// </summary>
        object ProxiedObject { get; set; }

        /// <summary>
        /// 代理的某个成员被赋予不同的值后发生（此时被代理对象已是新值）
        /// </summary>
        event ProxyObjectMemberChangedEventHandler MemberChanged;
    }

    /// <summary>
    /// 代理成员值改变的处理方法
    /// </summary>
    public delegate void ProxyObjectMemberChangedEventHandler(IProxyObject sender, string memberName, object newValue, object oldValue);
}
