/*
 * Counts how many of the step's boolean inputs read true, then reports the count to the operator
 * in a modal message box. With one or more upgrades it shows the count and power-cycle
 * instructions. With none it shows a short "no power-cycle needed" note, but only when the display
 * flag is set. Execute resets the counter before counting, so each run starts again from zero.
 */
using System.Windows.Forms;
using System.Threading.Tasks;
using StepInterfaces;
using DotNet.Utils.SystemExt;

namespace GenericComponents
{
    public class CheckBootloadersStep : IStep
    {
        #region Step Description

        public const string StepDescription = "Check the bootloader upgrade status for each node.";

        #endregion

        private readonly IInputSource<bool>[] _bootloaderUpgradeStatus;
        private readonly bool _simulation;
        private readonly bool _bootloaderWasUpgraded;
        private readonly bool _displayBootloaderNotUpgraded;
        private uint _bootloadersUpgraded;
        private const string _bootloaderMessage = "Bootloader was upgraded for {0} node(s). A power-cycle is required.\n\n1. Power down the fixture or instrument and wait for complete power down.\n\n2. Power up the fixture or instrument and wait for complete complete power up, and then select 'OK'.";
        private const string _zeroBootloaderMessage = "Zero bootloaders were upgraded.\nInstrument does not need to be power-cycled.";
        private const string _caption = "Upgraded Bootloaders Report";

        public CheckBootloadersStep(bool simulation, bool displayBootloader, params IInputSource<bool>[] temp)
        {
            _bootloaderUpgradeStatus = temp;
            // Fixed to true, so an input is counted only when its value equals true.
            _bootloaderWasUpgraded = true;
            _simulation = simulation;
            _displayBootloaderNotUpgraded = displayBootloader;
        }

        public Task Execute()
        {
            SetUp();

            foreach (IInputSource<bool> input in _bootloaderUpgradeStatus)
            {
                // Each input is read once per run, and every true adds one: if 3 of 19 inputs read
                // true, the count is 3.
                if (input.Get() == _bootloaderWasUpgraded)
                {
                    _bootloadersUpgraded++;
                }
            }

            if (_bootloadersUpgraded != 0)
            {
                string bootloaderMessage = $"{string.Format(_bootloaderMessage, _bootloadersUpgraded)}";
                // MessageBox.Show blocks until OK is pressed, so Execute returns only after the
                // operator acknowledges the power-cycle instructions.
                DialogResult dialogResult = MessageBox.Show(bootloaderMessage, _caption, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
            else
            {
                // With a zero count and this flag false, the step finishes without showing
                // anything.
                if (_displayBootloaderNotUpgraded)
                {
                    DialogResult dialogResult = MessageBox.Show($"{_zeroBootloaderMessage}", _caption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            // All work above is synchronous, so an already completed task is returned.
            return TaskExt.TaskResultNull();
        }

        private void SetUp()
        {
            // The counter is a field that outlives each run; without this reset a second Execute
            // would add to the previous total.
            _bootloadersUpgraded = 0;
        }
    }
}
