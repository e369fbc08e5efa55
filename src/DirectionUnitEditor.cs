/*
 * Provides a modal property-grid editor for a List<DirectionUnit>: EditValue loads the list into
 * an EdytorDirectionUnit dialog through the Windows Forms editor service and returns the dialog's
 * list only when it closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Cleaner {
    public class DirectionUnitEditor : UITypeEditor {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            IWindowsFormsEditorService vEditor = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            // With no service or a non-OK result, the original value is returned unchanged.
            if (vEditor != null) {
                EdytorDirectionUnit Form = new EdytorDirectionUnit();
                Form.AddList((List<DirectionUnit>)value);
                if (vEditor.ShowDialog(Form) == DialogResult.OK) {
                    value = Form.GetList();
                }
            }
            return value;
        }
    }
}
