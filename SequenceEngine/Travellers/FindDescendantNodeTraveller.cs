/*
 * Reports whether a traversal enters any node whose SourceSequenceNode equals, by ==, that of a
 * target node; Found starts false and stays true once it is set.
 */
using StepSequencing;


namespace SequenceEngine.Travellers
{
    public sealed class FindDescendantNodeTraveller : RenderedSequenceTravellerBase
    {
        public bool Found { get; private set; }

        public FindDescendantNodeTraveller(RenderedSequenceNode target)
        {
            _target = target;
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
            // The traversal does not stop at a match; this guard only keeps a later non-matching
            // node from clearing Found.
            if (!Found)
            {
                Found = node.SourceSequenceNode == _target.SourceSequenceNode;
            }
        }

        private RenderedSequenceNode _target = null;
    }
}
