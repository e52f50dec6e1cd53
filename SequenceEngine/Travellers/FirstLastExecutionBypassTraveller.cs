using StepSequencing;


namespace SequenceEngine.Travellers
{
    /// <summary>
    /// Bypasses nodes before First and after Last in travel order. A null First means start at the
    /// beginning, and a null Last means run to the end.
    /// </summary>
    public sealed class FirstLastExecutionBypassTraveller : RenderedSequenceTravellerBase
    {
        //Convenience method that sets the execution bypass on the specified root node.
        public static void SetExecutionBypass(RenderedSetNodeBase root, RenderedSequenceNode first, RenderedSequenceNode last)
        {
            var traveller = new FirstLastExecutionBypassTraveller { First = first, Last = last };
            root.Travel(traveller);
        }

        /// <summary>
        /// Setting either end resets the found flags, so set both ends before traveling.
        /// </summary>
        public RenderedSequenceNode First { get { return _first; } set { _first = value; ResetFirstLastFound(); } }
        public RenderedSequenceNode Last { get { return _last; } set { _last = value; ResetFirstLastFound(); } }

        public FirstLastExecutionBypassTraveller()
        {
            First = null;
            Last = null;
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
            // Because _foundFirst is set before the bypass, First itself is executed.
            _foundFirst = _foundFirst || (node == First);
            node.ExecutionBypass = !_foundFirst || _foundLast;

            //if this node is an ancestor of the one the sequence needs to start with
            //we want that node to be executed to get to the one the sequence needs to start with
            if (!_foundFirst && IsAncestorOfFirst(node))
            {
                node.ExecutionBypass = false;
            }

            // Updated after the bypass is set, so Last itself is executed and only the nodes after
            // it are bypassed.
            _foundLast = _foundLast || ((Last != null) && (node == Last));
        }

        private void ResetFirstLastFound()
        {
            // With no First, every node counts as already past the start.
            _foundFirst = (First == null);
            _foundLast = false;
        }

        //Return true if the specified node is an ancestor of First (i.e. when making the sequence that 
        //goes to First, we would end up in the specified node).
        private bool IsAncestorOfFirst(RenderedSequenceNode node)
        {
            if (node == null)
                return false;
            if (First == null)
                return true;

            // Only RenderedSetNodeBase nodes are searched. Any other node never counts as an
            // ancestor. Each set node before First triggers a full search of its subtree.
            var setNodeBase = node as RenderedSetNodeBase;
            if (setNodeBase != null)
            {
                var traveller = new FindDescendantNodeTraveller(First);
                setNodeBase.Travel(traveller);
                return traveller.Found;
            }

            return false;
        }

        #region private data

        private RenderedSequenceNode _first = null;
        private RenderedSequenceNode _last = null;
        private bool _foundFirst;
        private bool _foundLast;

        #endregion
    }
}
