/*
 * Records whether the client knows a chosen node, without failing the step when the node is
 * absent. Execute stores the answer in _nodePresence, and NodePresence returns it. In simulation
 * the field keeps its default of false, and both paths return a task that is already complete.
 */
using Dna2DLib;
using StepInterfaces;
using System.Threading.Tasks;
using StepInterfaces.Exceptions;

namespace Dna2Components
{
    public class TestForNodePresenceStep : IStep
    {

        public const string StepDescription = "Test for Node Presence";
        private Dna2 _dna2;
        private readonly NodeIds _nodeId;
        /// <summary>
        /// Stays false until a real run of Execute finds the node.
        /// </summary>
        private bool _nodePresence;
        private bool _simulation;

        public TestForNodePresenceStep(Dna2 dna2, NodeIds nodeId, bool simulation)
        {
            _dna2 = dna2;
            _nodeId = nodeId;
            _simulation = simulation;
        }

        public Task Execute()
        {
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }
            // A null result means the node is absent.
            var node = _dna2.Client.GetNode(_nodeId);

            if(node == null)
            {
                _nodePresence = false;
            }
            else
            {
                _nodePresence = true;
            }
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Returns the value stored by the last Execute, or false if Execute has not yet run in a
        /// real run.
        /// </summary>
        public bool NodePresence()
        {
            return _nodePresence;
        }

    }
}
