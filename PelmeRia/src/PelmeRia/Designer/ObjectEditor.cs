/*
 * A property-grid type editor that opens a modal dialog holding a second PropertyGrid bound to the
 * same object, so its nested properties can be edited in place.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace PelmeRia.Designer
{
    /// <summary>
    /// 属性表中复杂对象的编辑器：点开后在一个对话框里用属性表编辑该对象本身
    /// </summary>
    public class ObjectEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // With no value or no service provider there is nothing to edit, so the value goes
            // back unchanged.
            if (value == null || provider == null) return value;
            IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service == null) return value;
            using (Form form = new Form())
            {
                PropertyGrid grid = new PropertyGrid();
                grid.Dock = DockStyle.Fill;
                grid.SelectedObject = value;
                form.Text = value.GetType().Name;
                form.Controls.Add(grid);
                // The inner grid edits value directly and the dialog result is not read, so any
                // edits stay even if the window is closed without confirming; the same instance is
                // returned.
                service.ShowDialog(form);
            }
            return value;
        }
    }
}
