/*
 * Sets execution bypass on every entered node outside a selection and clears it for selected nodes
 * and their ancestors, taken from the AncestorListsBuilder.AncestorLists map that is read at
 * construction.
 */
using StepSequencing;
using System.Collections.Generic;


namespace SequenceEngine.Travellers
{
    public sealed class SelectedExecutionBypassTraveller : RenderedSequenceTravellerBase
    {
        public SelectedExecutionBypassTraveller(IEnumerable<RenderedSequenceNode> selectedNodes)
        {
            // The selection is copied into a list, so later changes to the caller's sequence have
            // no effect; each membership check scans the list.
            _nodes = new List<RenderedSequenceNode>(selectedNodes);
            _ancestorLists = AncestorListsBuilder.AncestorLists;
        }

        protected override void HandleStepNode(RenderedStepNode node)
        {
            HandleNode(node);
        }

        protected override void HandleContextNode(RenderedContextNode node)
        {
            HandleNode(node);
        }

        protected override void HandleSetNode(RenderedSetNode node)
        {
            HandleNode(node);
        }

        private void HandleNode(RenderedSequenceNode node)
        {
            var isSelected = _nodes.Contains(node);
            node.ExecutionBypass = !isSelected;

            //if this node has an ancestor lists still update it
            if (isSelected && _ancestorLists.ContainsKey(node))
            {
                // This depends on ancestors being handled first, as the base class does: an
                // unselected ancestor is first set to bypass, and a selected descendant then
                // clears it.
                foreach (var ancestor in _ancestorLists[node])
                {
                    ancestor.ExecutionBypass = !isSelected; //disable bypass for all ancestors
                }
            }
        }

        #region private data

        private readonly List<RenderedSequenceNode> _nodes;
        private readonly Dictionary<RenderedSequenceNode, List<RenderedSetNodeBase>> _ancestorLists;

        #endregion
    }
}
