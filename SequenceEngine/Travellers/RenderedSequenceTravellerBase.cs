/*
 * Maps the RenderedSequenceTraveller callbacks onto three Handle hooks, so derived travellers only
 * decide what to do for each node kind.
 */
using StepSequencing;


namespace SequenceEngine.Travellers
{
    public abstract class RenderedSequenceTravellerBase : RenderedSequenceTraveller
    {
        #region implementation of  RenderedSequenceTraveller interface
        public void EnterStepNode(RenderedStepNode node)
        {
            HandleStepNode(node);
        }

        public void EnterSetNode(RenderedSetNode node)
        {
            HandleSetNode(node);
            // Handling comes before Travel, giving a pre-order walk in which a container is
            // processed before anything reached through it; step nodes get no Travel call.
            node.Travel(this);
        }

        public void EnterContextNode(RenderedContextNode node)
        {
            HandleContextNode(node);
            node.Travel(this);
        }

        #endregion

        #region proteted interface

        protected abstract void HandleStepNode(RenderedStepNode node);

        protected abstract void HandleContextNode(RenderedContextNode node);

        protected abstract void HandleSetNode(RenderedSetNode node);

        #endregion

    }
}
