/*
 * Collects the serial number, the date and the operator name for a test run in one modal dialog.
 * After ShowDialog the caller checks DialogResult and reads the three trimmed properties. Nothing
 * is validated, so any of them may be empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GenericComponents
{
    /// <summary>
    /// Asks for the serial number of the unit under test, the date and the operator's name. The
    /// caller sets lblUnitType's text for the kind of unit; OK or Cancel closes it.
    /// </summary>
    public class GenericUserInfoDialog : Form
    {
        /// <summary>
        /// Public so the caller can relabel the serial-number prompt; its default text is "Serial
        /// Number".
        /// </summary>
        public Label lblUnitType;
        private readonly TextBox txtSerialNumber;
        private readonly TextBox txtDate;
        private readonly TextBox txtOperatorName;

        /// <summary>
        /// Trimmed, so "  ABC " gives "ABC".
        /// </summary>
        public string SerialNumber => txtSerialNumber.Text.Trim();
        /// <summary>
        /// Plain text, not parsed: it holds whatever the operator typed, so a caller that needs a
        /// DateTime must parse it itself.
        /// </summary>
        public string CurrentDate => txtDate.Text.Trim();
        public string OperatorName => txtOperatorName.Text.Trim();

        public GenericUserInfoDialog()
        {
            Text = "Run Information";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 150);

            lblUnitType = new Label { Name = "lblUnitType", Text = "Serial Number", Location = new Point(12, 15), Size = new Size(180, 20) };
            txtSerialNumber = new TextBox { Name = "txtSerialNumber", Location = new Point(200, 12), Width = 208 };
            var lblDate = new Label { Text = "Date", Location = new Point(12, 45), Size = new Size(180, 20) };
            // Filled in with today's local date in yyyy-MM-dd form, so the operator usually only
            // has to confirm it.
            txtDate = new TextBox { Name = "txtDate", Text = DateTime.Now.ToString("yyyy-MM-dd"), Location = new Point(200, 42), Width = 208 };
            var lblOperator = new Label { Text = "Operator Name", Location = new Point(12, 75), Size = new Size(180, 20) };
            txtOperatorName = new TextBox { Name = "txtOperatorName", Location = new Point(200, 72), Width = 208 };
            var btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(252, 115) };
            var btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(333, 115) };
            Controls.AddRange(new Control[] { lblUnitType, txtSerialNumber, lblDate, txtDate, lblOperator, txtOperatorName, btnOk, btnCancel });
            // Enter triggers OK and Escape triggers Cancel.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
