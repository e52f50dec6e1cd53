using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System.Collections.Generic;
using System.Threading.Tasks;
using GenericComponents;

namespace Dna2Components
{
    /// <summary>
    /// Reads one board's identity; the user picks the node in a dialog when the step runs, so no
    /// node is saved with the step.
    /// </summary>
    public class GetBoardIdentStep : IStep
    {
        public const string StepDescription = "Instrument - Get Board Ident";

        private readonly List<NodeIds> _nodeIdsToExclude;
        private readonly Dna2 _dna2;
        private readonly bool _simulation;
        private NodeIds _nodeId;
        private NodeContainer _node;

        public GetBoardIdentStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _nodeIdsToExclude = new List<NodeIds> { NodeIds.CanRouter, NodeIds.Restricted, NodeIds.GatewayCan, NodeIds.Invalid };
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                // The dialog is modal and must run on the UI thread; the node it picks is used at
                // once by InitializeNodes.
                GetNodeIdFromUser();

                InitializeNodes();

                var boardIdentResp = _node.GlobalSvc.BoardIdent();

                if (boardIdentResp.Status != RcStatus_e.Ok)
                {
                    throw new StepFailedException(StepDescription, $"Step failed with a response of: {boardIdentResp.Status}");
                }
            }
        }

        private void GetNodeIdFromUser()
        {
            var nodeIds = Dna2DLib.Utils.GetNodeIdList(_nodeIdsToExclude);

            var f = new ComboBoxInputDialog<NodeIds>(nodeIds, "Select a NodeId for the Board Ident.", "NodeId Selection");
            f.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            f.ShowDialog();
            _nodeId = f.SelectedItem;
        }

        private void InitializeNodes()
        {
            _node = new NodeContainer(_dna2, _nodeId);

            // Each missing part gets its own message: the node itself first, then its GlobalSvc
            // service.
            if (_node.node == null)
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
