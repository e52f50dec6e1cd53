/*
 * Displays detector count readings pushed by an alignment step and sends the operator's three
 * button presses back through public delegate fields. The step calls the update methods and the
 * accept-button toggles from its own thread. Each of these routes its label or button change
 * through OnUiThread, so the change runs on the form's thread. The owner must assign the
 * delegates; a button whose delegate is still null does nothing when clicked, because each handler
 * invokes it with ?..
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dna2Components.DR
{
    /// <summary>
    /// Shows the detector counts while the operator aligns the telescope: the "As Found" reading, the
    /// live value, the lowest value reached while manipulating, the "As Left" reading and the step's
    /// status. "Reset Min" restarts the minimum, "Accept" takes the "As Left" reading, "Close" ends the
    /// alignment. The values arrive from the step's polling thread.
    /// </summary>
    public class TelescopeAlignmentDetectorDialog : Form
    {
        public TelescopeAlignmentDetectorAcceptDelegate TelescopeAlignmentDetectorAcceptCallback;
        public TelescopeAlignmentDetectorCloseDelegate TelescopeAlignmentDetectorCloseCallback;
        public TelescopeAlignmentDetectorResetDeletage TelescopeAlignmentDetectorResetCallback;

        private Label labelAsFound;
        private Label labelLiveValue;
        private Label labelManipulatedMin;
        private Label labelAsLeft;
        private Label labelStatus;
        private Button buttonReset;
        private Button buttonAccept;
        private Button buttonClose;

        public TelescopeAlignmentDetectorDialog()
        {
            InitializeComponent();
        }

        public void UpdateAsFoundCallbackFn(int counts)
        {
            OnUiThread(() => labelAsFound.Text = "As Found: " + counts);
        }

        public void UpdateAsLeftCallbackFn(int counts)
        {
            OnUiThread(() => labelAsLeft.Text = "As Left: " + counts);
        }

        public void UpdateLiveValueCallbackFn(int counts)
        {
            OnUiThread(() => labelLiveValue.Text = "Live value: " + counts);
        }

        public void UpdateManipulatedMinCallbackFn(int counts)
        {
            OnUiThread(() => labelManipulatedMin.Text = "Manipulated minimum: " + counts);
        }

        public void UpdateStatusCallbackFn(string status)
        {
            OnUiThread(() => labelStatus.Text = status);
        }

        public void EnableAcceptButton()
        {
            OnUiThread(() => buttonAccept.Enabled = true);
        }

        public void DisableAcceptButton()
        {
            OnUiThread(() => buttonAccept.Enabled = false);
        }

        /// <summary>
        /// Drops the update once the form is disposed. When the handle exists and the caller is on
        /// another thread, it posts the update with BeginInvoke, so the polling thread never waits
        /// for the UI. Otherwise it runs the update at once, which also covers calls made before
        /// the handle is created.
        /// </summary>
        private void OnUiThread(Action update)
        {
            if (IsDisposed) return;
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(update);
            else
                update();
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            TelescopeAlignmentDetectorResetCallback?.Invoke();
        }

        private void buttonAccept_Click(object sender, EventArgs e)
        {
            // The button is disabled before the callback runs, so a second click cannot accept
            // again; it turns back on only through EnableAcceptButton.
            buttonAccept.Enabled = false;
            TelescopeAlignmentDetectorAcceptCallback?.Invoke();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            TelescopeAlignmentDetectorCloseCallback?.Invoke();
        }

        /// <summary>
        /// Each count label starts with "-" as a placeholder until its first reading arrives, and
        /// the status label starts empty.
        /// </summary>
        private void InitializeComponent()
        {
            labelAsFound = new Label { Location = new Point(20, 20), Size = new Size(400, 30), Text = "As Found: -" };
            labelLiveValue = new Label { Location = new Point(20, 60), Size = new Size(400, 30), Text = "Live value: -" };
            labelManipulatedMin = new Label { Location = new Point(20, 100), Size = new Size(400, 30), Text = "Manipulated minimum: -" };
            labelAsLeft = new Label { Location = new Point(20, 140), Size = new Size(400, 30), Text = "As Left: -" };
            labelStatus = new Label { Location = new Point(20, 180), Size = new Size(500, 30) };
            buttonReset = new Button { Location = new Point(20, 225), Size = new Size(150, 40), Text = "Reset Min" };
            buttonAccept = new Button { Location = new Point(190, 225), Size = new Size(150, 40), Text = "Accept" };
            buttonClose = new Button { Location = new Point(360, 225), Size = new Size(150, 40), Text = "Close" };
            buttonReset.Click += buttonReset_Click;
            buttonAccept.Click += buttonAccept_Click;
            buttonClose.Click += buttonClose_Click;

            SuspendLayout();
            Font = new Font("Microsoft Sans Serif", 12F);
            ClientSize = new Size(530, 285);
            Controls.AddRange(new Control[] { labelAsFound, labelLiveValue, labelManipulatedMin, labelAsLeft, labelStatus, buttonReset, buttonAccept, buttonClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "TelescopeAlignmentDetectorDialog";
            Text = "Telescope Alignment";
            ResumeLayout(false);
        }
    }
}
