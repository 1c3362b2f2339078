/*
 * String codes that report how a remote invocation ended: success, cancellation, a missing class,
 * method or parameter, or a thrown exception.
 */
namespace PelmeRia.Communication
{
    /// <summary>
    /// 调用结果的执行状态
    /// </summary>
    public static class InvokeResultState
    {
        public const string Succeed = "Succeed";
        public const string Cancel = "Cancel";
        public const string NoClass = "NoClass";
        public const string NoMethod = "NoMethod";
        public const string NoParam = "NoParam";
        public const string Exception = "Exception";
    }
}
