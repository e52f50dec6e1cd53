using SequenceEngine.Travellers;
using StepSequencing;
using System.Collections.Generic;

namespace SequenceEngine
{
    /// <summary>
    /// Keeps the bypass flags of one rendered tree: the First/Last range, a selection, or a single
    /// node switched on or off. The ancestor and descendant lists come from AncestorListsBuilder,
    /// which the engine builds for the same tree.
    /// </summary>
    public sealed class ExecutionBypassManager
    {
        private readonly RenderedSetNode _root;
        private RenderedSequenceNode _first;
        private RenderedSequenceNode _last;

        public ExecutionBypassManager(RenderedSetNode root)
        {
            _root = root;
        }

        /// <summary>
        /// Null means from the beginning. The last node already chosen is kept.
        /// </summary>
        public void SetFirstToExecute(RenderedSequenceNode first)
        {
            _first = first;
            FirstLastExecutionBypassTraveller.SetExecutionBypass(_root, _first, _last);
        }

        /// <summary>
        /// Null means to the end. The first node already chosen is kept.
        /// </summary>
        public void SetLastToExecute(RenderedSequenceNode last)
        {
            _last = last;
            FirstLastExecutionBypassTraveller.SetExecutionBypass(_root, _first, _last);
        }

        /// <summary>
        /// Only the selected nodes and the sets that hold them run.
        /// </summary>
        public void SetSelectionToExecute(IEnumerable<RenderedSequenceNode> selection)
        {
            _root.Travel(new SelectedExecutionBypassTraveller(selection));
        }

        /// <summary>
        /// A set or context takes its whole content with it. A node switched on also switches on
        /// the sets that hold it, since a bypassed set runs none of its children.
        /// </summary>
        public void SetNodeBypassExecution(RenderedSequenceNode node, bool bypassExecution)
        {
            node.ExecutionBypass = bypassExecution;

            if (node is RenderedSetNodeBase set && AncestorListsBuilder.DescendantsLists.TryGetValue(set, out var descendants))
            {
                foreach (var descendant in descendants)
                    descendant.ExecutionBypass = bypassExecution;
            }

            if (!bypassExecution && AncestorListsBuilder.AncestorLists.TryGetValue(node, out var ancestors))
            {
                foreach (var ancestor in ancestors)
                    ancestor.ExecutionBypass = false;
            }
        }
    }
}
