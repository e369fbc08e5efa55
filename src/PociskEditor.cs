/*
 * Lets a property grid edit a list of BoltUnitSetting through a modal EdytorBoltFactory dialog
 * that receives the current list and returns an edited one.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Collections.Generic;

namespace Cleaner
{
    /// <summary>
    /// Edytor listy pociskow BoltUnitSetting
    /// </summary>
    public class PociskEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the grid show an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            // Without the editor service no dialog opens and the incoming value is returned
            // unchanged.
            if (edSvc != null)
            {
                EdytorBoltFactory edytor = new EdytorBoltFactory();
                edytor.AddList((List<BoltUnitSetting>)value);
                if (edSvc.ShowDialog(edytor) == DialogResult.OK)
                {
                    // Only an OK result replaces the value; cancelling keeps the list that was
                    // handed in.
                    value = edytor.GetList();
                }
            }

            return value;
        }

    }
}
