using System;
using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace Dna2Components.DG
{
    /// <summary>
    /// Reads the plate presence sensor from the DG local controller and fails the step when its
    /// state differs from the expected one.
    /// </summary>
    public class VerifyPlateSensorStateStep : IStep
    {
        // Name of the step in the summary the XML file 
        public const string StepDescription = "DG - Verify plate sensor state";
        private Dna2 _dna2;
        // Creates bool variable for the step
        private readonly bool _expectedState;
        private bool _actualState;
        private bool _simulation;
        private NodeContainer DGLocalController;

        public VerifyPlateSensorStateStep(Dna2 dna2, bool expectedState, bool simulation)
        {
            _dna2 = dna2;
            _expectedState = expectedState;
            _simulation = simulation;
        }

        public bool GetOutputActualState()
        {
            return _actualState;
        }

        public async Task Execute()
        {
            // Simulation reports a plate as present and never fails, whatever state is expected.
            if (_simulation != true)
            {
                InitializeNodes();
                await Task.Run(() => VerifyPlateSensorState());
                return;
            }
            _actualState = true;
        }

        private void InitializeNodes()
        {
            this.DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        private void VerifyPlateSensorState()
        {
            // Sends the command to the DG local controller, checks for an API error and returns the response
            Response response = Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.IsPlatePresent(), StepDescription,
                "getting the plate sensor state");

            // Converts the response to a decimal
            if (response.GetFirstAsDecimal() == 0)
            {
                // Only exactly zero counts as no plate; any other reading, including a negative
                // one, counts as present.
                _actualState = false;
            }
            else
            {
                _actualState = true;
            }
            // If the actual state of the sensor is not the expected of: false for missing plate and true for detected plate
            if (_actualState != _expectedState)
            {
                // The flag is false and the step fails
                throw new StepFailedException(StepDescription, "Step failed because DG plate presence sensor stat is in the " + _actualState.ToString() +
                                                               " rather than " + _expectedState.ToString());
            }
        }
    }
}
