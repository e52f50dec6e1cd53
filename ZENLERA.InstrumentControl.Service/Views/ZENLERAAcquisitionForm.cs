/*
 * Builds a single lazily created log window. It has a top panel of status labels and a read-only
 * text box that fills the rest. The setters and Append all go through RunOnUiThread, so background
 * threads can update the window without touching controls directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENLERA.InstrumentControl.Service.Views
{
    /// <summary>
    /// The acquisition log window: the signal-processing log lines, the last acquired well and its
    /// RIP folder. One instance per process; its members may be called from any thread.
    /// </summary>
    public class ZENLERAAcquisitionForm : Form
    {
        private static readonly object s_Lock = new object();
        private static ZENLERAAcquisitionForm s_Instance;

        private readonly TextBox m_LogTextBox;
        private readonly Label m_WellNameLabel;
        private readonly Label m_RipFolderLabel;

        public static ZENLERAAcquisitionForm Instance
        {
            get
            {
                // The lock keeps two threads from both seeing null and creating two windows.
                lock (s_Lock)
                {
                    if (s_Instance == null)
                    {
                        s_Instance = new ZENLERAAcquisitionForm();
                    }
                    return s_Instance;
                }
            }
        }

        /// <summary>
        /// This label is handed out directly, not marshalled, so callers on other threads must
        /// invoke on the UI thread themselves.
        /// </summary>
        public Label LastWellLabel { get; private set; }

        public string WellName
        {
            // The property is write-only; the last value set is held only by the label.
            set { RunOnUiThread(() => m_WellNameLabel.Text = value); }
        }

        public string RIPFolder
        {
            // The prefix matches the label's initial text at construction.
            set { RunOnUiThread(() => m_RipFolderLabel.Text = "RIP folder: " + value); }
        }

        private ZENLERAAcquisitionForm()
        {
            Name = "ZENLERAAcquisitionForm";
            ClientSize = new Size(640, 400);

            LastWellLabel = new Label { AutoSize = true };
            m_WellNameLabel = new Label { AutoSize = true };
            m_RipFolderLabel = new Label { AutoSize = true, Text = "RIP folder: " };
            FlowLayoutPanel statusPanel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            statusPanel.Controls.AddRange(new Control[] { LastWellLabel, m_WellNameLabel, m_RipFolderLabel });

            m_LogTextBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            // The Fill box is added before the Top panel so the panel takes its strip first and
            // the box fills the remaining space.
            Controls.Add(m_LogTextBox);
            Controls.Add(statusPanel);
        }

        public void Append(string message)
        {
            RunOnUiThread(() => m_LogTextBox.AppendText(message + Environment.NewLine));
        }

        private void RunOnUiThread(Action action)
        {
            // Before the handle exists there is no UI thread to marshal to, so the action runs
            // directly on the caller's thread. BeginInvoke does not wait, so calls return before
            // the control updates.
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
