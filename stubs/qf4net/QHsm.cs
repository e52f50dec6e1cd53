// Stand-in for the qf4net framework's hierarchical state machine (qf4net is not served as a package).
// States are handler methods; a handler returns null when it handled the event, or the state
// that should handle it instead (TopState when nobody else should).
namespace qf4net
{
    public delegate QState QState(IQEvent qEvent);

    public abstract class QHsm
    {
        /// <summary>
        /// Marker for a transition. The path is worked out on every transition, so a chain that
        /// several instances share (static fields) never replays another instance's states.
        /// </summary>
        protected class TransitionChain
        {
        }

        private static readonly QEvent EntryEvent = new QEvent((int)QSignals.Entry);
        private static readonly QEvent ExitEvent = new QEvent((int)QSignals.Exit);
        private static readonly QEvent InitEvent = new QEvent((int)QSignals.Init);

        private QState _state;

        protected QHsm()
        {
            TopState = Top;
        }

        /// <summary>The outermost state: it ignores every event.</summary>
        protected QState TopState { get; }

        /// <summary>The state the machine is in.</summary>
        protected QState CurrentState => _state;

        /// <summary>Sets the states up: subscriptions, timers and the InitializeState call.</summary>
        protected abstract void InitializeStateMachine();

        /// <summary>Names the state the machine starts in; Init enters it.</summary>
        protected void InitializeState(QState initialState)
        {
            _state = initialState;
        }

        /// <summary>Sets the machine up and enters its initial state.</summary>
        protected void Init()
        {
            _state = TopState;
            InitializeStateMachine();
            Trigger(_state, EntryEvent);
            Trigger(_state, InitEvent);
        }

        /// <summary>Hands an event to the current state, then to the states it names, until one handles it.</summary>
        protected void Dispatch(IQEvent qEvent)
        {
            var state = _state;
            while (state != null && !IsTop(state))
                state = state(qEvent);
        }

        /// <summary>
        /// Leaves the current state and enters the target (Exit, Entry, then Init on the target).
        /// The hierarchies here are flat, so a transition to the current state exits and re-enters it.
        /// </summary>
        protected void TransitionTo(QState targetState, ref TransitionChain transitionChain)
        {
            if (transitionChain == null)
                transitionChain = new TransitionChain();
            Trigger(_state, ExitEvent);
            _state = targetState;
            Trigger(targetState, EntryEvent);
            if (Equals(_state, targetState))
                Trigger(targetState, InitEvent);
        }

        private void Trigger(QState state, IQEvent qEvent)
        {
            if (state != null && !IsTop(state))
                state(qEvent);
        }

        private bool IsTop(QState state)
        {
            return Equals(state, TopState);
        }

        private QState Top(IQEvent qEvent)
        {
            return null;
        }
    }
}
