/*
 * Builds a fixed-size pick list from the given items and returns the choice as T. The caller shows
 * it modally and reads SelectedItem afterwards. There is only an OK button, and closing the window
 * still leaves the current pick readable.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GenericComponents
{
    /// <summary>
    /// Lets the operator pick one of the given items; SelectedItem is the item chosen when the
    /// dialog closed (the first item until one is chosen).
    /// </summary>
    public class ComboBoxInputDialog<T> : Form
    {
        private readonly ComboBox cmbItems;

        /// <summary>
        /// Gives default(T) when nothing is selected, for example when the item list was empty and
        /// SelectedIndex stayed at -1.
        /// </summary>
        public T SelectedItem => cmbItems.SelectedItem is T item ? item : default(T);

        public ComboBoxInputDialog(IEnumerable<T> items, string prompt, string caption)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 110);

            var lblPrompt = new Label { Name = "lblPrompt", Text = prompt, Location = new Point(12, 9), Size = new Size(376, 30) };
            // DropDownList stops the operator from typing a value that is not one of the items.
            cmbItems = new ComboBox { Name = "cmbItems", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 42), Width = 376 };
            cmbItems.Items.AddRange(items.Cast<object>().ToArray());
            // The guard is needed because setting SelectedIndex to 0 on an empty list throws.
            if (cmbItems.Items.Count > 0)
                cmbItems.SelectedIndex = 0;
            var btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(313, 75) };
            Controls.AddRange(new Control[] { lblPrompt, cmbItems, btnOk });
            AcceptButton = btnOk;
        }
    }
}
