/*
 * A form whose constructor builds a full-window pressure chart from designer resources.
 */
using System.Windows.Forms;

namespace Dna2Components
{
    public partial class PressureDisplay : Form
    {
        public PressureDisplay()
        {
            InitializeComponent();
        }
    }
}
