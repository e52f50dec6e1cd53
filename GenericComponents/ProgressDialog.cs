using System;
using System.Drawing;
using System.Windows.Forms;

namespace GenericComponents
{
    /// <summary>
    /// Shows a message with a progress bar over a given time while a worker reports through the
    /// IProgress members from any thread. CancelRequested is null while running, false after Finished, and true after
    /// Cancel or closing the window.
    /// </summary>
    public class ProgressDialog : Form
    {
        private readonly ProgressBar progressBar;
        private readonly Label lblCountdown;

        public bool? CancelRequested { get; private set; }

        public IProgress<string> Countdown { get; }
        public IProgress<int> Progress { get; }
        public IProgress<bool> CloseRequest { get; }

        public ProgressDialog(string message, string caption, int durationMs, bool canCancel, bool showCountdown)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ControlBox = canCancel;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 120);

            var lblMessage = new Label { Name = "lblMessage", Text = message, Location = new Point(12, 9), Size = new Size(376, 30) };
            progressBar = new ProgressBar { Name = "progressBar", Minimum = 0, Maximum = Math.Max(durationMs, 1), Location = new Point(12, 45), Width = 376 };
            lblCountdown = new Label { Name = "lblCountdown", Visible = showCountdown, Location = new Point(12, 80), Size = new Size(200, 20) };
            var btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Visible = canCancel, Location = new Point(313, 80) };
            btnCancel.Click += (s, e) => CancelRequested = true;
            Controls.AddRange(new Control[] { lblMessage, progressBar, lblCountdown, btnCancel });

            // The handle is made here so that reports sent before ShowDialog wait in this thread's
            // queue until the dialog's message loop runs.
            CreateHandle();
            Countdown = new FormProgress<string>(this, text => lblCountdown.Text = text);
            Progress = new FormProgress<int>(this, ms => progressBar.Value = Math.Min(Math.Max(ms, 0), progressBar.Maximum));
            CloseRequest = new FormProgress<bool>(this, close => { if (close) Close(); });
        }

        /// <summary>
        /// Runs each report on the dialog's own thread.
        /// </summary>
        private sealed class FormProgress<T> : IProgress<T>
        {
            private readonly Control _owner;
            private readonly Action<T> _handler;

            public FormProgress(Control owner, Action<T> handler)
            {
                _owner = owner;
                _handler = handler;
            }

            public void Report(T value)
            {
                _owner.BeginInvoke(_handler, value);
            }
        }

        /// <summary>
        /// The time ran out without a cancel.
        /// </summary>
        public void Finished()
        {
            CancelRequested = false;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (!CancelRequested.HasValue)
                CancelRequested = true;
            base.OnFormClosed(e);
        }
    }
}
