using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace GenericComponents.UI
{
    /// <summary>
    /// Property-grid editor for a list of image paths: picks the image files in an open dialog. The
    /// list is kept when the dialog is cancelled.
    /// </summary>
    public class ImageListEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                dialog.Title = "Select the instruction images";
                dialog.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files|*.*";
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileNames : value;
            }
        }
    }
}
