/*
 * Keeps the dialog's current image index and cancel flag, which starts true and only Done clears.
 */
using System.Windows.Forms;

namespace GenericComponents
{
    public partial class VisualInstructionsDialog : Form
    {
        private int _currentImageIdx;
        private bool _wasCancelled; 
        
        public bool WasCancelled()
        {
            return _wasCancelled;

        }
    }

}
