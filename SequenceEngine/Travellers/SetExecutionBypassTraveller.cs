/*
 * Gives every entered node the same ExecutionBypass value; BypassExecution defaults to false, so
 * it must be set to true before travelling if nodes are to be bypassed.
 */
using StepSequencing;


namespace SequenceEngine.Travellers
{
    public sealed class SetExecutionBypassTraveller : RenderedSequenceTravellerBase
    {
        public bool BypassExecution { get; set; }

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
            node.ExecutionBypass = BypassExecution;
        }
    }
}
