using System;

namespace PelmeRia.Communication
{
    /// <summary>
    /// 标记可被远程调用的类(其全部公共实例方法)或方法
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class RemoteInvokeAttribute : Attribute
    {
    }
}
