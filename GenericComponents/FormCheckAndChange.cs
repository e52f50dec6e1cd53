/*
 * Dialog for confirming or editing a single text value. The caller fills ValueName, CurrentValue
 * and NewValue, shows the dialog modally, then reads NewValue and branches on DialogResult: OK,
 * Ignore or Cancel. Each property reads and writes its control directly, so there is no copied
 * state to keep in step with the screen.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GenericComponents
{
    /// <summary>
    /// Shows a value and lets the operator change it: OK takes the new value, Ignore keeps going
    /// without the change, Cancel aborts.
    /// </summary>
    public class FormCheckAndChange : Form
    {
        private readonly Label lblValueName;
        private readonly TextBox txtCurrentValue;
        private readonly TextBox txtNewValue;

        public string ValueName
        {
            get => lblValueName.Text;
            set => lblValueName.Text = value;
        }

        public string CurrentValue
        {
            get => txtCurrentValue.Text;
            set => txtCurrentValue.Text = value;
        }

        /// <summary>
        /// Starts empty unless the caller sets it, because the form does not copy CurrentValue into
        /// it. The text comes back exactly as typed, with no checks.
        /// </summary>
        public string NewValue
        {
            get => txtNewValue.Text;
            set => txtNewValue.Text = value;
        }

        public FormCheckAndChange()
        {
            Text = "Check and change value";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 130);

            lblValueName = new Label { Name = "lblValueName", Location = new Point(12, 9), Size = new Size(396, 20) };
            var lblCurrent = new Label { Text = "Current value", Location = new Point(12, 38), Size = new Size(120, 20) };
            // Read-only, so the operator can see the old value but can edit only the new one.
            txtCurrentValue = new TextBox { Name = "txtCurrentValue", ReadOnly = true, Location = new Point(140, 35), Width = 268 };
            var lblNew = new Label { Text = "New value", Location = new Point(12, 66), Size = new Size(120, 20) };
            txtNewValue = new TextBox { Name = "txtNewValue", Location = new Point(140, 63), Width = 268 };
            var btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(171, 95) };
            var btnIgnore = new Button { Name = "btnIgnore", Text = "Ignore", DialogResult = DialogResult.Ignore, Location = new Point(252, 95) };
            var btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(333, 95) };
            Controls.AddRange(new Control[] { lblValueName, lblCurrent, txtCurrentValue, lblNew, txtNewValue, btnOk, btnIgnore, btnCancel });
            // Enter maps to OK and Escape to Cancel. Ignore has no key, and closing the window
            // with its close box also gives Cancel.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
