/*
 * Stops the waste pump on the bottle and fan controller node as a recipe step. In simulation,
 * Execute returns a completed task without touching hardware. Otherwise it first builds the node
 * container through InitializeNodes, which fails the step when the manufacturing test service is
 * missing. Only then does it send the stop command and check its result.
 */
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System.Threading.Tasks;

namespace Dna2Components.BottleFanController
{
    /// <summary>
    /// Stops the waste pump on the bottle and fan controller node; in simulation the step does
    /// nothing.
    /// </summary>
    public class StopPeristalticPumpStep : IStep
    {
        public const string StepDescription = "BottleFanController - Stop the peristaltic pump";

        private Dna2 _dna2;
        private bool _simulation;
        /// <summary>
        /// Set only by InitializeNodes, so it stays null until Execute has passed the simulation
        /// check.
        /// </summary>
        private NodeContainer BottleFanController;

        public StopPeristalticPumpStep(Dna2 dna2, bool simulation)
        {
            _dna2          = dna2;
            _simulation    = simulation;
        }

        /// <summary>
        /// The async to start the step
        /// </summary>
        /// <returns></returns>
        public Task Execute()
        {
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }

            InitializeNodes();

            Utils.CheckForApiError(this.BottleFanController.BottleAndFanControllerMfgTest.StopWastePump(),
                                                      StepDescription, "stopping the peristaltic pump");

            return Task.FromResult<object>(null);
        }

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
