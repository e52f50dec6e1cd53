using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace Dna2Components.DR
{
    /// <summary>
    /// A step that sets the loadcell volts per pound
    /// </summary>
    public class SetVoltsPerLbStep : IStep
    {
        /// <summary>
        /// A string that describes the step to the end user
        /// </summary>
        public const string StepDescription = "DR - Set loadcell volts/pound";

        private Dna2 _dna2;
        /// <summary>
        /// Comes from another step's output, so the value is only known at run time; Get is called
        /// each time it is used.
        /// </summary>
        private readonly IInputSource<double> _voltsPerLb;
        private bool _simulation;
        private NodeContainer DRMaster;
        private NodeContainer DRZAxis;

        /// <summary>
        /// The construtor for the step. This class is instantiated using variables defined in the StepFactory
        /// </summary>
        /// <param name="dna2">A reference to the current instance of dna2.</param>
        /// <param name="voltsPerLb">The volts per pound value to set</param>
        /// <param name="simulation">If true the step will simulate instead of executing the actual step</param>
        public SetVoltsPerLbStep(Dna2 dna2, IInputSource<double> voltsPerLb, bool simulation)
        {
            _dna2 = dna2;
            _voltsPerLb = voltsPerLb;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step
        /// </summary>
        public async Task Execute()
        {
            if (_simulation == false)
            {
                InitializeNodes();

                // Values under 0.005 V/lb are rejected before anything is written, which also
                // rules out zero and negatives.
                if (_voltsPerLb.Get() < 0.005)
                {
                    throw new StepFailedException(StepDescription,
                        "The volts/lb value of " + _voltsPerLb.Get() + " is below the minimum threshold of 0.005");
                }

                // The old calibration is read first only so it can be shown next to the new one.
                var response =
                    Utils.CheckForApiError(DRMaster.DRStage.LoadcellVoltsPerPound(), StepDescription, "getting the DR loadcell volts/lb");
                var VoltsPerPound = response.ParameterByNameAsDecimal("LoadcellVoltsPerPound");

                // Narrowed to float for the device call, so the stored value can differ slightly
                // from the double input.
                Utils.CheckForApiError(DRMaster.DRStage.LoadcellVoltsPerPound((float)_voltsPerLb.Get()), StepDescription, "setting the DR loadcell volts/lb");
                // Saving makes the new calibration persist; without it the change may not outlast
                // a restart.
                Utils.CheckForApiError(DRMaster.DRStage.SaveConfig(), StepDescription, "saving updated configuration");

                // The dialog blocks the sequence until an operator dismisses it.
                System.Windows.Forms.MessageBox.Show("Old volts/lb = " + VoltsPerPound.ToString("F4") + "\nNew volts/lb = " + _voltsPerLb.Get().ToString("F4"));
            }
        }

        private void InitializeNodes()
        {
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
            // Built but not used by this step.
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
        }
    }
}
