/*
 * Shows LED power readings pushed by an alignment step and colours each one against the threshold
 * given at construction. The two button presses go out through public delegate fields that the
 * owner assigns; an unassigned delegate makes its button do nothing. Both reading methods go
 * through ShowPower, which moves the label change onto the form's thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dna2Components.DiagnosticDevices
{
    /// <summary>
    /// Shows the LED power the meter reads while the operator aligns the LED: the current power,
    /// the highest power seen and the threshold to pass. "Reset Max" restarts the peak tracking,
    /// "Save" ends the alignment. The readings arrive from the step's polling thread.
    /// </summary>
    public class LedAlignmentDialog : Form
    {
        public LedAlignmentDoneDelegate LedAlignmentDoneCallback;
        public LedAlignmentResetDelegate LedAlignmentResetCallback;

        private readonly double _threshold;
        private Label labelCurrentPower;
        private Label labelMaxPower;
        private Label labelThreshold;
        private Button buttonReset;
        private Button buttonSave;

        public LedAlignmentDialog(double threshold)
        {
            _threshold = threshold;
            InitializeComponent();
            // The threshold text is set after InitializeComponent because the label does not exist
            // before it. N2 shows two decimals, so a threshold of 1.5 reads as 1.50.
            labelThreshold.Text = "Threshold: " + _threshold.ToString("N2");
        }

        public void CurrentPowerCallbackFn(double power)
        {
            ShowPower(labelCurrentPower, "Current power: ", power);
        }

        public void CurrentMaxPowerCallbackFn(double power)
        {
            ShowPower(labelMaxPower, "Max power: ", power);
        }

        /// <summary>
        /// Power above the threshold shows green, otherwise red.
        /// </summary>
        private void ShowPower(Label label, string caption, double power)
        {
            Action update = () =>
            {
                label.Text = caption + power.ToString("N2");
                // The comparison is strict: with threshold 1.50, a power of 1.50 shows red and
                // 1.51 shows green.
                label.ForeColor = power > _threshold ? Color.Green : Color.Red;
            };
            // After disposal the update is skipped. From another thread it is posted with
            // BeginInvoke once the handle exists; otherwise it runs inline.
            if (IsDisposed) return;
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(update);
            else
                update();
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            LedAlignmentResetCallback?.Invoke();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            LedAlignmentDoneCallback?.Invoke();
        }

        private void InitializeComponent()
        {
            labelCurrentPower = new Label { Location = new Point(20, 20), Size = new Size(320, 30), Text = "Current power: -" };
            labelMaxPower = new Label { Location = new Point(20, 60), Size = new Size(320, 30), Text = "Max power: -" };
            labelThreshold = new Label { Location = new Point(20, 100), Size = new Size(320, 30) };
            buttonReset = new Button { Location = new Point(20, 145), Size = new Size(150, 40), Text = "Reset Max" };
            buttonSave = new Button { Location = new Point(190, 145), Size = new Size(150, 40), Text = "Save" };
            buttonReset.Click += buttonReset_Click;
            buttonSave.Click += buttonSave_Click;

            SuspendLayout();
            Font = new Font("Microsoft Sans Serif", 12F);
            ClientSize = new Size(360, 205);
            Controls.AddRange(new Control[] { labelCurrentPower, labelMaxPower, labelThreshold, buttonReset, buttonSave });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "LedAlignmentDialog";
            Text = "LED Alignment";
            ResumeLayout(false);
        }
    }
}
