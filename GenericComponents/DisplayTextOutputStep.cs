/*
 * Shows text from an earlier step in an information message box as "name = text". The text is read
 * from its input source only when Execute runs, and the call blocks until the box is closed.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using StepInterfaces;

namespace GenericComponents
{
    public class DisplayTextOutputStep : IStep
    {
        public const string StepDescription = "Displays text output from a step";

        private readonly string _valueName;
        private IInputSource<string> _textInput;
        private bool _simulation;

        public DisplayTextOutputStep(string valueName, IInputSource<string> textInput,
            bool simulation)
        {
            _valueName = valueName;
            _textInput = textInput;
            _simulation = simulation;
        }

        public Task Execute()
        {
            // Concatenation turns a null text into an empty string, so a null input shows as "name
            // = ".
            MessageBox.Show(_valueName + " = " + _textInput.Get(), "Text Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return Task.FromResult<object>(null);
        }
    }
}
