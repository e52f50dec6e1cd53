using System;
using System.Drawing;
using System.Windows.Forms;

namespace GenericComponents
{
    /// <summary>
    /// Asks the operator for one line of text. WasCancelled is null until the dialog closes, then
    /// false after OK and true after Cancel or closing the window.
    /// </summary>
    public class InputDialog : Form
    {
        private readonly TextBox txtResponse;

        public string Response => txtResponse.Text;

        public bool? WasCancelled { get; private set; }

        public InputDialog(string prompt, string caption = "", string defaultResponse = "")
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 110);

            var lblPrompt = new Label { Name = "lblPrompt", Text = prompt, Location = new Point(12, 9), Size = new Size(376, 30) };
            txtResponse = new TextBox { Name = "txtResponse", Text = defaultResponse, Location = new Point(12, 42), Width = 376 };
            var btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(232, 75) };
            var btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(313, 75) };
            Controls.AddRange(new Control[] { lblPrompt, txtResponse, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Clears the answer state before the dialog is shown again.
        /// </summary>
        public void WasCancelledReset()
        {
            WasCancelled = null;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WasCancelled = DialogResult != DialogResult.OK;
            base.OnFormClosed(e);
        }
    }
}
