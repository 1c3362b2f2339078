/*
 * A do-nothing IProgress: Value, Min and Max always read 0, Message reads null and Cancel reads
 * false, and every setter discards its value. The events can be raised only by derived classes
 * through the protected virtual helpers, which nothing here calls. The properties are not virtual,
 * so a subclass can only hide them.
 */
using System;
using System.Windows.Forms;
namespace PelmeRia
{
    /// <summary>
    /// 进度条基类接口 以达到所有控件接口实现 避免同一重复的代码实行
    /// </summary>
    public class IProgressBase : IProgress, IDisposable
    {
        #region IProgress 成员

        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        public float Value { get { return 0f; } set { } }

        public float Min { get { return 0f; } set { } }

        public float Max { get { return 0f; } set { } }

        public string Message { get { return null; } set { } }

        #endregion

        #region IDisposable 成员

        public void Dispose()
        {

        }

        #endregion

        #region 取消

        public bool Cancel { get { return false; } set { } }

        public event EventHandler CancelChanged;

        protected virtual void OnCancelChanged()
        {
            if (CancelChanged != null) CancelChanged(this, EventArgs.Empty);
        }

        #endregion
    }
}
