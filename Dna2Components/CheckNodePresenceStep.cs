using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System.Xml.Serialization;
using System.Threading.Tasks;

namespace Dna2Components
{
    /// <summary>
    /// Step to request whether or not particular CAN nodes are in the Dna2Client
    /// </summary>
    public class CheckNodePresenceStep : IStep
    {
        public const string StepDescription = "Check Node Presence";

        private Dna2 _dna2;
        private readonly NodeIds _nodeId;
        private bool _simulation;

        public CheckNodePresenceStep(Dna2 dna2, NodeIds nodeId, bool simulation)
        {
            _dna2          = dna2;
            _nodeId        = nodeId;
            _simulation    = simulation;
        }

        /// <summary>
        /// The async to start the step
        /// </summary>
        /// <returns></returns>
        public Task Execute()
        {
            // In simulation no hardware is connected, so the lookup is skipped.
            if (_simulation)
                return Task.FromResult<object>(null);

            Node node = _dna2.Client.GetNode(_nodeId);

            // Absence is reported as a step failure so the recipe stops.
            if (node == null)
                throw new StepFailedException(StepDescription, "Node not found: " + _nodeId);

            return Task.FromResult<object>(null);
        }
    }
}
