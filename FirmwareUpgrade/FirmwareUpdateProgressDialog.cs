/*
 * Shows firmware update progress for one target in a small window with a label, a progress bar and
 * a read-only status box. The setters only store values in fields. On the thread that built the
 * form they display at once. From any other thread, a 100 ms timer running from Load until
 * FormClosed copies them to the controls on the form's own thread.
 */
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace FirmwareUpgrade
{
    public class FirmwareUpdateProgressDialog : Form
    {
        private Label labelNodeName;
        private ProgressBar progressBar1;
        private TextBox textBoxStatus;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Captured during construction, so the form must be built on the UI thread whose message
        /// loop drives the timer.
        /// </summary>
        private readonly Thread _owner = Thread.CurrentThread;
        private readonly System.Windows.Forms.Timer _refresh = new System.Windows.Forms.Timer { Interval = 100 };
        private int _percentage;
        private string _status;

        public FirmwareUpdateProgressDialog(string target)
        {
            InitializeComponent();
            labelNodeName.Text = "Updating firmware on the " + target;
            // The upgrade tasks set the progress from other threads: they only leave the values,
            // which this timer shows on the thread that created the form while it is open.
            _refresh.Tick += (sender, e) => ShowProgress();
            Load += (sender, e) => _refresh.Start();
            FormClosed += (sender, e) => _refresh.Stop();
        }

        public void SetPercentage(int percentage)
        {
            // The ProgressBar keeps its default 0–100 range, and a value outside that range throws
            // ArgumentOutOfRangeException.
            _percentage = percentage;
            // Calls from other threads skip this, so their values appear on the next tick, up to
            // about 100 ms later.
            if (Thread.CurrentThread == _owner)
                ShowProgress();
        }

        public void SetStatus(string status)
        {
            _status = status;
            if (Thread.CurrentThread == _owner)
                ShowProgress();
        }

        private void ShowProgress()
        {
            // Both fields are written on every call, so a status set alone still reapplies the
            // last percentage.
            progressBar1.Value = _percentage;
            textBoxStatus.Text = _status;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The timer is created in a field initializer rather than added to components, so
                // it has to be disposed separately here.
                _refresh.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelNodeName = new System.Windows.Forms.Label();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(27, 62);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(705, 36);
            this.progressBar1.TabIndex = 0;
            // 
            // labelNodeName
            // 
            this.labelNodeName.AutoSize = true;
            this.labelNodeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNodeName.Location = new System.Drawing.Point(23, 23);
            this.labelNodeName.Name = "labelNodeName";
            this.labelNodeName.Size = new System.Drawing.Size(51, 20);
            this.labelNodeName.TabIndex = 3;
            this.labelNodeName.Text = "label1";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStatus.Location = new System.Drawing.Point(27, 120);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(705, 26);
            this.textBoxStatus.TabIndex = 4;
            // 
            // FirmwareUpdateProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 175);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.labelNodeName);
            this.Controls.Add(this.progressBar1);
            this.Name = "FirmwareUpdateProgressDialog";
            this.Text = "FirmwareUpdateProgressDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
