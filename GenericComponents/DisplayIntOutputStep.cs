/*
 * Shows an int from an earlier step in an information message box as "name = value". The value is
 * read from its input source only when Execute runs, and the call blocks until the user closes the
 * box.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using StepInterfaces;

namespace GenericComponents
{
    public class DisplayIntOutputStep : IStep
    {
        public const string StepDescription = "Displays integer output from a step";

        private readonly string _valueName;
        private IInputSource<int> _value;
        private bool _simulation;

        public DisplayIntOutputStep(string valueName, IInputSource<int> value,
            bool simulation)
        {
            _valueName = valueName;
            _value = value;
            _simulation = simulation;
        }

        public Task Execute()
        {
            MessageBox.Show(_valueName + " = " + _value.Get().ToString(), "Text Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return Task.FromResult<object>(null);
        }
    }
}
