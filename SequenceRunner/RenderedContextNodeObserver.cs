using System.Windows;
using SequenceEngine;
using StepSequencing;


namespace SequenceRunner
{
    /// <summary>
    /// Observer for device context nodes. It adds nothing on state changes or resets.
    /// </summary>
    public sealed class RenderedContextNodeObserver : RenderedNodeObserver
    {
        #region Properties

        /// <summary>
        /// Node is only set by the constructor, which requires a RenderedContextNode, so this cast
        /// never yields null.
        /// </summary>
        public RenderedContextNode ContextNode { get { return Node as RenderedContextNode; } }

        #endregion

        #region Constructors

        public RenderedContextNodeObserver(RenderedContextNode node, int level, int stepNumber, ExecutionEngine engine) : base(node, level, stepNumber, engine)
        {
        }

        #endregion

        #region Overridden methods

        protected override void OnExecutionStateChanged(RenderedSequenceNode node, ExecutionState state)
        {
        }

        /// <summary>
        /// Nothing to do here.
        /// </summary>
        protected override void OnResetBindings()
        {
        }

        #endregion
    }
}
