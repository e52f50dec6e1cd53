/*
 * A fixed-size WinForms dialog shows two channel counts against their targets and minimums, plus a
 * status line. It passes Accept and Quit clicks to callbacks the caller sets. Every update method
 * may be called from any thread and goes through OnUiThread. Accept disables itself when clicked,
 * so the caller must call EnableAcceptButton to allow another accept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dna2Components.DR
{
    /// <summary>
    /// Shows the counts of the two MPPC channels being aligned (FAM/HEX or RED/NIR) against their
    /// targets and minimum thresholds, and the step's status. "Accept" starts the averaging of the
    /// data, "Quit" ends the alignment. The counts arrive from the step's polling thread.
    /// </summary>
    public class MppcInputSignalAlignmentDialog : Form
    {
        /// <summary>
        /// Both callbacks are public fields that may stay null, and a click then only changes its
        /// own button state.
        /// </summary>
        public DataAcceptedDelegate DataAcceptedCallback;
        public QuitDelegate QuitCallback;

        /// <summary>
        /// The names and thresholds are kept for colouring the counts, while the targets appear
        /// only in the labels set by the constructor.
        /// </summary>
        private readonly uint _firstThreshold;
        private readonly uint _secondThreshold;
        private readonly string _firstName;
        private readonly string _secondName;
        private Label labelFirstCounts;
        private Label labelSecondCounts;
        private Label labelFirstTarget;
        private Label labelSecondTarget;
        private Label labelStatus;
        private Button buttonAccept;
        private Button buttonQuit;

        public MppcInputSignalAlignmentDialog(string firstName, uint firstTarget, uint firstThreshold,
                                              string secondName, uint secondTarget, uint secondThreshold)
        {
            _firstName = firstName;
            _secondName = secondName;
            _firstThreshold = firstThreshold;
            _secondThreshold = secondThreshold;
            InitializeComponent();
            labelFirstTarget.Text = firstName + " target: " + firstTarget + ", minimum: " + firstThreshold;
            labelSecondTarget.Text = secondName + " target: " + secondTarget + ", minimum: " + secondThreshold;
        }

        public void SetFirstChannelCountsCallbackFn(int counts)
        {
            ShowCounts(labelFirstCounts, _firstName, counts, _firstThreshold);
        }

        public void SetSecondChannelCountsCallbackFn(int counts)
        {
            ShowCounts(labelSecondCounts, _secondName, counts, _secondThreshold);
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
        /// Counts above the minimum threshold show green, otherwise red.
        /// </summary>
        private void ShowCounts(Label label, string name, int counts, uint threshold)
        {
            OnUiThread(() =>
            {
                label.Text = name + " counts: " + counts;
                // The int count and the uint threshold are both widened to long, so a negative
                // count shows red. A count equal to the minimum, such as 500 against 500, is also
                // red.
                label.ForeColor = counts > threshold ? Color.Green : Color.Red;
            });
        }

        private void OnUiThread(Action update)
        {
            // After disposal, updates are dropped instead of touching disposed controls.
            if (IsDisposed) return;
            // BeginInvoke queues the update without waiting. Before the handle exists, the update
            // runs directly on the calling thread.
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(update);
            else
                update();
        }

        private void buttonAccept_Click(object sender, EventArgs e)
        {
            // It stays disabled until EnableAcceptButton is called, so further clicks raise no
            // more accepts.
            buttonAccept.Enabled = false;
            DataAcceptedCallback?.Invoke();
        }

        private void buttonQuit_Click(object sender, EventArgs e)
        {
            QuitCallback?.Invoke();
        }

        private void InitializeComponent()
        {
            labelFirstCounts = new Label { Location = new Point(20, 20), Size = new Size(200, 30), Text = "-" };
            labelFirstTarget = new Label { Location = new Point(230, 20), Size = new Size(330, 30) };
            labelSecondCounts = new Label { Location = new Point(20, 60), Size = new Size(200, 30), Text = "-" };
            labelSecondTarget = new Label { Location = new Point(230, 60), Size = new Size(330, 30) };
            labelStatus = new Label { Location = new Point(20, 100), Size = new Size(540, 30) };
            buttonAccept = new Button { Location = new Point(20, 145), Size = new Size(150, 40), Text = "Accept" };
            buttonQuit = new Button { Location = new Point(190, 145), Size = new Size(150, 40), Text = "Quit" };
            buttonAccept.Click += buttonAccept_Click;
            buttonQuit.Click += buttonQuit_Click;

            SuspendLayout();
            Font = new Font("Microsoft Sans Serif", 12F);
            ClientSize = new Size(580, 205);
            Controls.AddRange(new Control[] { labelFirstCounts, labelFirstTarget, labelSecondCounts, labelSecondTarget, labelStatus, buttonAccept, buttonQuit });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "MppcInputSignalAlignmentDialog";
            Text = "MPPC Input Signal Alignment";
            ResumeLayout(false);
        }
    }
}
