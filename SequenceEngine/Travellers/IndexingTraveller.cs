/*
 * Numbers nodes in the order the traversal enters them, starting at 0, so a set or context node
 * gets its number before anything reached through it.
 */
using StepSequencing;
using System.Collections.Generic;


namespace SequenceEngine.Travellers
{
    public sealed class IndexingTraveller : RenderedSequenceTravellerBase
    {
        public Dictionary<RenderedSequenceNode, int> Indicies { get; private set; }

        public IndexingTraveller()
        {
            Indicies = new Dictionary<RenderedSequenceNode, int>();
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
            // A node entered twice keeps its later number, but the counter still advances, which
            // leaves a gap in the numbering.
            Indicies[node] = _currIdx;
            _currIdx++;
        }

        #region private data

        private int _currIdx = 0;

        #endregion
    }
}
