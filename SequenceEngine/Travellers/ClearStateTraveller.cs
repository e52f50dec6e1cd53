/*
 * Calls Reset on every step, context and set node that the traversal enters, resetting each set or
 * context node before the traversal moves into it.
 */
using StepSequencing;


namespace SequenceEngine.Travellers
{
    public sealed class ClearStateTraveller : RenderedSequenceTravellerBase
    {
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
            node.Reset();
        }
    }
}
