using System;
using System.Windows;
using SequenceEngine;
using SequenceRunner.UI;
using StepSequencing;


namespace SequenceRunner
{
    /// <summary>
    /// Wraps one rendered node for display. It mirrors the node's state and passes bypass changes
    /// to the engine. The node's ExecutionStateChanged event holds a reference to this observer
    /// from construction onward, because the observer never unsubscribes.
    /// </summary>
    public abstract class RenderedNodeObserver : ObservableObject
    {
        #region Private Fields

        private readonly ExecutionEngine _engine;
        private ExecutionState _state;
        private int _level;
        private int _stepNumber;
        private bool _bypassExecution;
        private DateTime _timestamp;

        #endregion

        #region Properties

        public ExecutionState State
        {
            get { return _state; }
            set { SetProperty("State", ref _state, value); }
        }
        public int Level
        {
            get { return _level; }
            set { SetProperty("Level", ref _level, value); }
        }
        public int StepNumber
        {
            get { return _stepNumber; }
            set { SetProperty("StepNumber", ref _stepNumber, value); }
        }
        public bool BypassExecution
        {
            get { return _bypassExecution; }
            set
            {
                // Only a real change reaches the engine, so assigning the current value makes no
                // engine call.
                if (_bypassExecution != value)
                {
                    // The engine is told before the field changes. If it throws, the displayed
                    // flag and its event stay unchanged.
                    _engine.SetBypassExecution(Node, value);
                }
                SetProperty("BypassExecution", ref _bypassExecution, value);
            }
        }

        public DateTime TimeStamp
        {
            get { return _timestamp; }
            set { SetProperty("TimeStamp", ref _timestamp, value); }
        }

        public RenderedSequenceNode Node { get; private set; }

        #endregion

        #region Constructors

        public RenderedNodeObserver(RenderedSequenceNode node, int level, int stepNumber, ExecutionEngine engine)
        {
            #region Sanity Checks

            if (node == null) throw new ArgumentNullException("node");
            if (engine == null) throw new ArgumentNullException("engine");

            #endregion

            // Store engine reference
            _engine = engine;

            // Set some initial properties
            Node = node;
            // The observer subscribes before State is copied, so a change that arrives in between
            // still reaches it.
            Node.ExecutionStateChanged += ExecutionStateChanged;
            Level = level;
            // _engine must already be set here, because the setter calls it. _bypassExecution
            // starts false, so a node that is already bypassed triggers one SetBypassExecution
            // call with its own value.
            BypassExecution = node.ExecutionBypass;
            StepNumber = stepNumber;
            State = node.State;
            // DateTime.MinValue means no start time.
            TimeStamp = DateTime.MinValue;
        }
        #endregion

        #region Event Handlers

        private void ExecutionStateChanged(object sender, ExecutionState state)
        {
            State = state;

            // Subclasses run before TimeStamp is updated. The node argument is null when the
            // sender is not a RenderedSequenceNode.
            OnExecutionStateChanged(sender as RenderedSequenceNode, state);

            // When executing, start a count down
            if (state == ExecutionState.Succeeded || state == ExecutionState.Executing)
                TimeStamp = DateTime.Now;
            else
                TimeStamp = DateTime.MinValue;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Resets all properties to ensure that the correct state is visible.
        /// </summary>
        public void ResetBindings()
        {
            // First copy all properties locally to trigger the PropertyChanged events (don't use the properties, just the private fields)
            State = Node.State;
            // State and bypass are re-read from the node and raise PropertyChanged only where they
            // differ from the cached fields. Level and StepNumber have no node source.
            Level = _level;
            StepNumber = _stepNumber;
            BypassExecution = Node.ExecutionBypass;

            // Sub-classed objects may need to take special action
            OnResetBindings();
        }
        #endregion

        #region Protected Methods

        protected abstract void OnResetBindings();
        protected abstract void OnExecutionStateChanged(RenderedSequenceNode node, ExecutionState state);

        #endregion
    }
}
