/*
 * Provides the common skeleton for states of a qf4net-based state machine. Each concrete state
 * fills a per-state table from QpSignals to handler functions in RegisterSignalHandlers.
 * HandleEvent then converts the event's signal and runs the matching handler; if there is none, it
 * raises EventNotHandledEvent and returns the top state given at construction. Create passes the
 * shared dispatcher, logger, parameters, transitions and timer factory to a factory, so new states
 * share them. RegisterSignalHandlers must be called before events arrive, because the constructor
 * does not call it.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State
{
    using System;
    using System.Collections.Generic;
    using Model.PlateProcessing;
    using Data.Run.Extensions;
    using qf4net;

    public abstract class BaseState<TStateParameters, TStateTransitions> : IQPState
    {
        private readonly QState _topState;

        /// <summary>
        /// Filled only through the two RegisterSignalHandler overloads; one handler per signal.
        /// </summary>
        private readonly Dictionary<QpSignals, Func<IQEvent, QState>> _signalHandlers =
            new Dictionary<QpSignals, Func<IQEvent, QState>>();

        public abstract string Name { get; }

        protected BaseState(QState topState, IQF dispatcher, IStateMessageLogger logger, TStateParameters stateParameters, TStateTransitions stateTransitions, Func<IQPTimer> timerFactory)
        {
            this._topState = topState;
            this.Dispatcher = dispatcher;
            this.Logger = logger;
            this.Parameters = stateParameters;
            this.Transitions = stateTransitions;
            this.TimerFactory = timerFactory;
        }

        protected IQF Dispatcher { get; }
        protected IStateMessageLogger Logger { get; }

        protected void RegisterSignalHandler(QpSignals signal, Func<IQEvent, QState> handler)
        {
            // The first registration for a signal wins; later ones are silently ignored.
            if (_signalHandlers.ContainsKey(signal))
            {
                return;
            }
            _signalHandlers.Add(signal, handler);
        }

        protected void RegisterSignalHandler<T>(QpSignals signal, Func<IQEvent, T> converter, Func<T, QState> handler)
            where T : QEvent
        {
            if (_signalHandlers.ContainsKey(signal))
            {
                return;
            }

            _signalHandlers.Add(
                signal,
                e =>
                {
                    var t = converter(e);

                    // A null from the converter means the event had the wrong type; it is logged
                    // and answered with the top state instead of calling the handler.
                    if (t == null)
                    {
                        this.Logger.LogMessage(e,
                            "ERROR!!!!!!!!!! In state " + this.Name + " cannot handle event " + signal +
                            " due to bad type... Expected T, got " + e.GetType().Name);
                        return this._topState;
                    }

                    return handler(t);
                }
            );
        }

        public abstract QState Enter(IQEvent qEvent);
        public abstract QState Exit(IQEvent qEvent);

        public event Data.Run.Extensions.EventHandler<IQPState, IQEvent> EventNotHandledEvent;

        protected Func<IQPTimer> TimerFactory { get; }

        protected TStateParameters Parameters { get; }

        protected TStateTransitions Transitions { get; }

        /// <summary>
        /// The factory receives logger, parameters, dispatcher, transitions and timer factory in
        /// that order, which differs from the constructor's order.
        /// </summary>
        protected TState Create<TState>(Func<IStateMessageLogger, TStateParameters, IQF, TStateTransitions, Func<IQPTimer>, TState> factory)
        {
            return factory(Logger, Parameters, Dispatcher, Transitions, TimerFactory);
        }

        public abstract void RegisterSignalHandlers();

        public virtual QState HandleEvent(IQEvent qEvent)
        {
            var signal = qEvent.QpSignal();

            if (_signalHandlers.ContainsKey(signal))
            {
                return _signalHandlers[signal](qEvent);
            }

            // Unregistered signals, including any number that is not a defined QpSignals value,
            // end here.
            this.EventNotHandledEvent?.Invoke(this, qEvent);
            return _topState;
        }

    }

    public abstract class BaseState<TStateTransitions> : BaseState<IStateParameters, TStateTransitions>
    {
        public BaseState(
            QState topState, 
            IQF dispatcher,
            IStateMessageLogger logger, 
            IStateParameters stateParameters, 
            TStateTransitions stateTransitions, 
            Func<IQPTimer> timerFactory)
        : base(topState, dispatcher, logger, stateParameters, stateTransitions, timerFactory)
        { }
    }
}
