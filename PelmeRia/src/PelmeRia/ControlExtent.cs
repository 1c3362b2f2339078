/*
 * Adds a CanRememberText property to every WinForms Control through the extender-provider
 * mechanism. Setting the property to true records the control in a shared dictionary. Outside
 * design mode, it also subscribes to the owning form's Load event, once per form, as tracked by
 * formDic. When a subscribed form loads, each recorded control is passed to
 * ControlHelper.RegistRememberText. A single lock guards both dictionaries.
 */
using System;
using Label = System.Windows.Forms.Label;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PelmeRia.Util;

namespace PelmeRia
{
    [ProvideProperty("CanRememberText",   typeof(Control))]
    public class ControlExtent : Component, IExtenderProvider
    {
        #region 构造函数

        public ControlExtent(IContainer container)
        {
            container.Add(this);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            hasRemembered.Clear();
            formDic.Clear();
        }

        #endregion

        #region IExtenderProvider 成员

        private object syncroot = new Object();

        public bool CanExtend(object extendee)
        {
            return extendee is Control;
        }

        private Dictionary<Control, bool> hasRemembered = new Dictionary<Control, bool>();

        public void SetCanRememberText(Control control, bool canRemember)
        {
            lock (syncroot)
            {
                // Only true is stored; false deletes the entry, so GetCanRememberText falls back
                // to false for it.
                if (canRemember)
                    hasRemembered[control] = canRemember;
                else
                    hasRemembered.Remove(control);

                if (ControlHelper.IsDesignMode())
                    return;

                var form = ControlHelper.GetOwnerForm(control);
                if (form == null)
                    return;

                // The formDic check keeps form_Load from being subscribed more than once when
                // several controls on one form are set.
                if (!formDic.ContainsKey(form))
                {
                    form.Load += new EventHandler(form_Load);
                    formDic[form] = true;
                }
            }
        }

        private Dictionary<Form, bool> formDic = new Dictionary<Form, bool>();

        void form_Load(object sender, EventArgs e)
        {
            lock (syncroot)
            {
                // This walks every remembered control in the dictionary, not just those on the
                // sending form.
                foreach (var kv in hasRemembered)
                {
                    if (!kv.Value)
                        continue;
                    ControlHelper.RegistRememberText(kv.Key);

                }
            }
        }

        public bool GetCanRememberText(Control control)
        {
            lock (syncroot)
            {
                // Controls that were never set, or were set to false, report false.
                if (!hasRemembered.ContainsKey(control))
                    return false;

                return hasRemembered[control];
            }
        }

        #endregion
    }
}
