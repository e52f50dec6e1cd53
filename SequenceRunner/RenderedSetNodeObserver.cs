using System.Windows;
using SequenceEngine;
using StepSequencing;


namespace SequenceRunner
{
    /// <summary>
    /// Observer for set nodes. It adds nothing on state changes or resets.
    /// </summary>
    public sealed class RenderedSetNodeObserver : RenderedNodeObserver
    {
        #region Properties

        /// <summary>
        /// The constructor only accepts a RenderedSetNode, so this cast never yields null.
        /// </summary>
        public RenderedSetNode SetNode { get { return Node as RenderedSetNode; } }

        #endregion

        #region Constructors

        public RenderedSetNodeObserver(RenderedSetNode node, int level, int stepNumber, ExecutionEngine engine) : base(node, level, stepNumber, engine)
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
