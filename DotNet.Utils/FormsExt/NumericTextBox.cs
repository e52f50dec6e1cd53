using System.Globalization;
using System.Windows.Forms;

namespace DotNet.Utils.FormsExt
{
    /// <summary>Text box that takes only a signed decimal number (digits, one sign, one decimal separator; spaces if AllowSpace).</summary>
    public class NumericTextBox : TextBox
    {
        public bool AllowSpace { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
            string key = e.KeyChar.ToString();
            bool ok = char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)
                || (AllowSpace && e.KeyChar == ' ')
                || (key == format.NegativeSign && SelectionStart == 0 && !Text.Contains(format.NegativeSign))
                || (key == format.NumberDecimalSeparator && !Text.Contains(format.NumberDecimalSeparator));
            if (!ok)
                e.Handled = true;
        }
    }
}
