using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Dna2Components.Instrument
{
    /// <summary>
    /// The report of GetStatusAndAssertInfoStep: the lines the step adds while it queries the boards,
    /// in a read-only text box the operator reads, copies from and closes. The step runs on the
    /// engine's thread, which pumps no messages, so the window keeps a UI thread of its own; the text
    /// stays readable after the operator has closed it.
    /// </summary>
    public class GetAssertInfoForm : Form
    {
        private readonly StringBuilder _text = new StringBuilder();
        private TextBox textBoxReport;

        public GetAssertInfoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the window on its own thread and returns once it is shown.
        /// </summary>
        public new void Show()
        {
            using (var shown = new ManualResetEventSlim())
            {
                Shown += (sender, e) => shown.Set();
                var thread = new Thread(() => Application.Run(this)) { IsBackground = true, Name = "Assert info" };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                shown.Wait();
            }
        }

        /// <summary>
        /// Adds a line to the report.
        /// </summary>
        public void UpdateTextBox(string line)
        {
            string text;
            lock (_text)
                text = _text.AppendLine(line).ToString();
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new Action(() => textBoxReport.Text = text));
        }

        /// <summary>
        /// The report's lines so far.
        /// </summary>
        public string GetTextBoxText()
        {
            lock (_text)
                return _text.ToString();
        }

        private void InitializeComponent()
        {
            textBoxReport = new TextBox();
            SuspendLayout();
            textBoxReport.Dock = DockStyle.Fill;
            textBoxReport.Font = new Font(FontFamily.GenericMonospace, 9f);
            textBoxReport.Multiline = true;
            textBoxReport.Name = "textBoxReport";
            textBoxReport.ReadOnly = true;
            textBoxReport.ScrollBars = ScrollBars.Vertical;
            ClientSize = new Size(640, 600);
            Controls.Add(textBoxReport);
            Name = "GetAssertInfoForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Boards Status and Assert Info";
            ResumeLayout(false);
        }
    }
}
