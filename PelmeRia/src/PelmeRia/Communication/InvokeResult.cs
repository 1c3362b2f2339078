/*
 * Holds the outcome of an invocation as an untyped return value, a state string taken from
 * InvokeResultState and an optional error message; ToGenericResult copies the outcome into a typed
 * InvokeResult<T>.
 */
using System;

namespace PelmeRia.Communication
{
    public class InvokeResult
    {
        #region 常用单例

        /// <summary>
        /// These shared instances have a null Value and carry only their state, so they fit
        /// outcomes that return nothing.
        /// </summary>
        public static InvokeResult Succeed = new InvokeResult(null, InvokeResultState.Succeed);
        public static InvokeResult Cancal = new InvokeResult(null, InvokeResultState.Cancel);
        public static InvokeResult NoClass = new InvokeResult(null, InvokeResultState.NoClass);
        public static InvokeResult NoMethod = new InvokeResult(null, InvokeResultState.NoMethod);
        public static InvokeResult NoParam = new InvokeResult(null, InvokeResultState.NoParam);
        public static InvokeResult Exception = new InvokeResult(null, InvokeResultState.Exception);

        #endregion

        public InvokeResult()
        {

        }

        public InvokeResult(object value, string state)
        {
            this.Value = value;
            this.State = state;
        }

        /// <summary>
        /// Chains to the two-argument constructor, then adds the error text.
        /// </summary>
        public InvokeResult(object value, string state, string error)
            : this(value, state)
        {
            this.Error = error;
        }

        /// <summary>
        /// 返回值
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// 执行状态
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// The cast throws InvalidCastException when Value is not a T, and NullReferenceException
        /// when Value is null and T is a non-nullable value type.
        /// </summary>
        public InvokeResult<T> ToGenericResult<T>()
        {
            return new InvokeResult<T>
            {
                State = this.State,
                Error = this.Error,
                Value = (T)this.Value,
            };
        }
    }
}
