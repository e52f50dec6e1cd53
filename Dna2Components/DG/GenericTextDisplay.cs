using System.Drawing;
using System.Windows.Forms;

namespace Dna2Components.DG
{
    /// <summary>
    /// A modal dialog that shows read-only text, added piece by piece with AddText, and closes with OK.
    /// </summary>
    public class GenericTextDisplay : Form
    {
        private readonly TextBox textBox;

        public GenericTextDisplay()
        {
            Text = "Display";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 300);

            textBox = new TextBox { Name = "textBox", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 12), Size = new Size(396, 240) };
            var btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(333, 265) };
            Controls.AddRange(new Control[] { textBox, btnOk });
            AcceptButton = btnOk;
            CancelButton = btnOk;
        }

        /// <summary>Appends the text; "\n" starts a new line.</summary>
        public void AddText(string text)
        {
            textBox.AppendText(text.Replace("\r\n", "\n").Replace("\n", "\r\n"));
        }
    }
}
