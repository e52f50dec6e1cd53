using System;
using System.Collections.Generic;
using SequenceEngine;
using SequenceRunner.UI;
using StepSequencing;


namespace SequenceRunner
{
    /// <summary>
    /// Also keeps a string copy of the step's outputs, which is rebuilt on construction, on every
    /// state change and on reset.
    /// </summary>
    public sealed class RenderedStepNodeObserver : RenderedNodeObserver
    {
        #region Properties

        public RenderedStepNode StepNode { get { return Node as RenderedStepNode; } }
        public ObservableDictionary<String, String> Outputs { get; set; }

        #endregion

        #region Constructors

        public RenderedStepNodeObserver(RenderedStepNode node, int level, int stepNumber, ExecutionEngine engine) : base(node, level, stepNumber, engine)
        {
            // Initialize the outputs
            Outputs = new ObservableDictionary<String, String>();
            // This runs in the constructor, so an observer can only be created while
            // Application.Current exists.
            SetOutputs(node.State);
        }

        #endregion

        #region Overridden methods

        protected override void OnExecutionStateChanged(RenderedSequenceNode node, ExecutionState state)
        {
            SetOutputs(state);
        }

        /// <summary>
        /// Resets the outputs.
        /// </summary>
        protected override void OnResetBindings()
        {
            SetOutputs(StepNode.State);
        }
        #endregion

        #region Private Methods
        private void SetOutputs(ExecutionState state)
        {
            // Invoke is synchronous. Outputs is changed only on the dispatcher thread, and the
            // caller waits until the rebuild has finished.
            System.Windows.Application.Current.Dispatcher.Invoke(
                new Action(() =>
                               {
                                   if (StepNode != null)
                                   {
                                       // The list is cleared first so that outputs the step no
                                       // longer reports disappear from the display.
                                       Outputs.Clear();
                                       foreach (KeyValuePair<string, Object> namedValue in StepOutputsExtractor.GetOutputs(StepNode))
                                       {
                                           // A null output value is shown as an empty string.
                                           Outputs[namedValue.Key] = (namedValue.Value ?? String.Empty).ToString();
                                       }
                                   }
                               }));
        }

        #endregion
    }
}
