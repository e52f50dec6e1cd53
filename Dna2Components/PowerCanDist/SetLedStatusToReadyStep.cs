/*
 * Defines a step that sets the PowerCanDist node's status LED to Ready through its power
 * management service, or does nothing when built for simulation. Failures surface either as a
 * StepFailedException when the service is missing, or through CheckForApiError when the call
 * reports an error.
 */
using DotNet.Utils;
using StepInterfaces;
using System.Threading.Tasks;

namespace Dna2Components.PowerCanDist
{
    public class SetLedStatusToReadyStep : IStep
    {
        public const string StepDescription = "PowerCanDist - Set LED Status to Ready";
        public SetLedStatusToReadyStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Runs synchronously; a completed task is returned only after the command has been sent
        /// and checked.
        /// </summary>
        public Task Execute()
        {
            // In simulation nothing is sent to the node.
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();
            Dna2DLib.Utils.CheckForApiError(PowerCanDist.PowerMgmtSvc.SetLedStatusToReady(),
						                StepDescription,
						                " setting the status LED to Ready");            
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Resolved per run, so the missing-service check happens at execution time rather than
        /// when the step is built.
        /// </summary>
        private void InitializeNodes()
        {
            PowerCanDist = new NodeContainer(_dna2, NodeIds.PowerCanDist);
            if (PowerCanDist.PowerMgmtSvc == null)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "PowerMgmtSvc service is not available");
            }
        }

        private Dna2 _dna2;
        private bool _simulation;
        NodeContainer PowerCanDist;
    }
}
