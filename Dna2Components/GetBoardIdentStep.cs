/*
 * Reads the board ident of one node that the user picks and logs it. Execute first shows the node
 * selection, then checks that the node is available and has GlobalSvc, and only then requests the
 * ident through the client. An ident with CAN ID 0 fails the step. In simulation nothing is asked
 * or sent.
 */
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GenericComponents;

namespace Dna2Components
{
    public class GetBoardIdentStep : IStep
    {
        public const string StepDescription = "Instrument - Get Board Ident";

        /// <summary>
        /// Broadcast, the multicast groups and Undefined are left out of the choice list, so only
        /// single node IDs can be picked.
        /// </summary>
        private readonly List<NodeIds> _nodeIdsToExclude;
        private readonly Dna2 _dna2;
        private readonly bool _simulation;
        private NodeIds _nodeId;
        private NodeContainer _node;
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public GetBoardIdentStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _nodeIdsToExclude = new List<NodeIds> { NodeIds.Brodcast, NodeIds.MulticastGroup1, NodeIds.MulticastGroup2, NodeIds.MulticastGroup3,
                NodeIds.MulticastGroup4, NodeIds.MulticastGroup5, NodeIds.MulticastGroup6, NodeIds.MulticastGroup7, NodeIds.Undefined };
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                // The node has to be chosen before InitializeNodes, which builds its container
                // from _nodeId.
                GetNodeIdFromUser();

                InitializeNodes();

                // The board ident is read as a bulk transfer; a node that sends none leaves an
                // empty record (CAN id 0).
                var boardIdent = await Dna2DLib.Utils.GetIdentForNode(_dna2.Client, _nodeId);

                if (boardIdent.CanID == 0)
                {
                    throw new StepFailedException(StepDescription, $"No board ident received from {_nodeId}");
                }
                Log.Info($"Board ident of {_nodeId}:{Environment.NewLine}{boardIdent}");
            }
        }

        private void GetNodeIdFromUser()
        {
            var nodeIds = Dna2DLib.Utils.GetNodeIdList(_nodeIdsToExclude);

            var f = new ComboBoxInputDialog<NodeIds>(nodeIds, "Select a NodeId for the Board Ident.", "NodeId Selection");
            f.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            f.ShowDialog();
            // SelectedItem is read once ShowDialog has returned.
            _nodeId = f.SelectedItem;
        }

        private void InitializeNodes()
        {
            _node = new NodeContainer(_dna2, _nodeId);

            // Availability is checked before GlobalSvc, so an absent node fails with the "not
            // available" message rather than the service message.
            if (!_node.IsNodeAvailable)
            {
                throw new StepFailedException(StepDescription, $"{_nodeId} node not available");
            }

            if (_node.GlobalSvc == null)
            {
                throw new StepFailedException(StepDescription, $"{_nodeId} GlobalSvc not available");
            }
        }
    }
}
