/*
 * Moves the bottle and fan controller's DG selector valve to a numbered port. The port arrives as
 * an int and is stored as a ushort. Unless simulating, Execute resolves the controller node. It
 * then rejects ports outside 1 to 6 with StepFailedException, and otherwise sends the port as a
 * byte to SetDgRotatorValve and checks the reply with Utils.CheckForApiError.
 */
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2CSharp;
using Dna2DLib;
using DotNet.Utils;

namespace Dna2Components.BottleFanController
{
    public class ControlDgSelectorValveStep : IStep
    {
        public const string StepDescription = "BottleFanController - Set the DG selector valve to selected port";

        private Dna2 _dna2;
        private readonly ushort _selectorValveState;
        private bool _simulation;

        private NodeContainer BottleFanController;

        /// <summary>Full constructor</summary>
        public ControlDgSelectorValveStep(Dna2 dna2, int selectorValveState, bool simulation)
        {
            _dna2 = dna2;
            _selectorValveState = (ushort)selectorValveState;
            _simulation = simulation;
        }

        /// <summary>Execute step</summary>
        public Task Execute()
        {
            // This step resolves the node only when the simulation flag is not set, but checks the
            // port in both cases.
            if (!_simulation)
                InitializeNodes();

            // Ports 1 through 6 are accepted. For example, 0 or 7 throws even in simulation, so an
            // invalid setting also fails a simulated run.
            if (_selectorValveState >= 1 &&
                _selectorValveState <= 6)
            {
                if (!_simulation)
                    Utils.CheckForApiError(BottleFanController.BottleAndFanControllerMfgTest.SetDgRotatorValve((byte)_selectorValveState),
                        StepDescription,
                        "setting the selector valve to port " + _selectorValveState.ToString());
            }
            else
            { 
                throw new StepFailedException(StepDescription, _selectorValveState.ToString() + " is not a valid selector valve value");
            }

            // Execute is not async, so it returns an already completed task after the synchronous
            // device call.
            return Task.FromResult<object>(null);
        }

        /// <summary>Get nodes used by the step</summary>
        private void InitializeNodes()
        {
            BottleFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
            if (BottleFanController.BottleAndFanControllerMfgTest == null)
            {
                throw new StepFailedException(StepDescription, "BottleAndFanControllerMfgTest service not available");
            }
        }
    }
}
