using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DR
{
    /// <summary>
    /// A step that sets the detector LED DAC value
    /// </summary>
    public class SetLedDacStep : IStep
    {
        /// <summary>
        /// A string that describes the step to the end user
        /// </summary>
        public const string StepDescription = "DR - Set the detector LED DAC value";

        private Dna2 _dna2;
        /// <summary>
        /// RED selects the red channel; every other value drives the green/cyan DAC.
        /// </summary>
        private readonly LedType _ledToSet;
        private readonly ushort _counts;
        private bool _simulation;
        private NodeContainer DetectorLedDrive;

        /// <summary>
        /// The constructor for the step. This class is instantiated using variables defined in the SetLedDacStepFactory
        /// </summary>
        /// <param name="dna2">A reference to the current instance of dna2</param>
        /// <param name="ledToSet">Which LED to set</param>
        /// <param name="counts">The DAC counts to set the LED to</param>
        /// <param name="simulation">If true the step will simulate instead of executing the actual step</param>
        public SetLedDacStep(Dna2 dna2, LedType ledToSet, ushort counts, bool simulation)
        {
            _dna2 = dna2;
            _ledToSet = ledToSet;
            _counts = counts;
            _simulation = simulation;
        }

        /// <summary>
        /// The value (counts) that the LED DAC was set to. This value could be used by subsequent steps
        /// to undo the DAC setting done by this step.
        /// </summary>
        public int GetOutputDacValue()
        {
            // Returns the configured counts, not a value read back from the device.
            return _counts;
        }

        /// <summary>
        /// Executes the step
        /// </summary>
        public Task Execute()
        {
            // When the Simulation flag is set the step does not talk to the device.
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            InitializeNodes();

            if (_ledToSet == LedType.RED)
            {
                Utils.CheckForApiError(DetectorLedDrive.DetectorLedDrive.SetRedDac(_counts),
                    StepDescription, "setting the red LED DAC value");
            }
            else
            {
                // Any LedType other than RED ends up here, so a new enum member would silently set
                // this channel.
                Utils.CheckForApiError(DetectorLedDrive.DetectorLedDrive.SetGreenDac(_counts),
                    StepDescription, "setting the cyan LED DAC value");
            }

            // The work is synchronous; an already-completed task satisfies the async step
            // interface.
            return Task.FromResult<object>(null);
        }

        private void InitializeNodes()
        {
            DetectorLedDrive = new NodeContainer(_dna2, NodeIds.DetectorLedDrive);
        }
    }
}
