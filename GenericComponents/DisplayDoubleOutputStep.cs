/*
 * Shows a double from an earlier step in an information message box as "name = value". The value
 * is read from its input source only when Execute runs, and the call blocks until the box is
 * closed.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using StepInterfaces;

namespace GenericComponents
{
    public class DisplayDoubleOutputStep : IStep
    {
        public const string StepDescription = "Displays double output from a step";

        private readonly string _valueName;
        private IInputSource<double> _value;
        private bool _simulation;

        public DisplayDoubleOutputStep(string valueName, IInputSource<double> value,
            bool simulation)
        {
            _valueName = valueName;
            _value = value;
            _simulation = simulation;
        }

        public Task Execute()
        {
            // ToString without a format uses the current culture, so the decimal separator follows
            // the machine's settings.
            MessageBox.Show(_valueName + " = " + _value.Get().ToString(), "Text Output", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return Task.FromResult<object>(null);
        }
    }
}
