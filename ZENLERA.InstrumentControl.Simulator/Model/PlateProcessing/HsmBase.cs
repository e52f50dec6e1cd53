using System;
using System.Collections.Generic;
using System.Linq;
using DotNet.Utils;
using qf4net;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions;
using ZENLERA.InstrumentControl.Simulator.Data.Utilities;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
	/// <summary>
	/// Base for the plate state machines: it delegates every signal to one current IQPState object
	/// and swaps that object during exit handling, so a single qf4net handler serves every state.
	/// </summary>
	public abstract class HsmBase : QActive, IStateMessageLogger, IStateParameters
	{
		protected HsmBase(ILogger logger, IQF dispatcher)
		{
			_logger = logger;
			Dispatcher = dispatcher;
		}

		public ILogger Logger
		{
			get { return _logger; }
		}

		QState IStateParameters.TopState
		{
			get { return base.TopState; }
		}

		protected IQF Dispatcher { get; private set; }

		/// <summary>
		/// Override this to allow the dispatcher to subscribe to the signals that
		/// need to come to this state machine
		/// </summary>
		protected abstract IEnumerable<QpSignals> Signals { get; }

		/// <summary>
		/// This method gets called to setup sub hsm message handlers.  This state machine's handler is
		/// already subscribed to the dispatcher
		/// </summary>
		protected abstract void InitializeHandlers();

		/// <summary>
		/// Override this to supply the state this state machine starts in
		/// </summary>
		protected abstract IQPState InitialState { get; }

		public abstract Instrument.Slots Slot { get; }

		/// <summary>
		/// Subscriptions are made before the initial state is created, so the dispatcher routes
		/// every listed signal to this machine from the start.
		/// </summary>
		protected override void InitializeStateMachine()
		{
			// ToList takes a snapshot of the override's sequence, so a lazily built enumeration is
			// walked only once.
			foreach (var signal in Signals.ToList().Select(s => (int)s))
				Dispatcher.Subscribe(this, signal);
			// InitialState may build a new object on each read, so it is read once and cached here
			// before any handler runs.
			_currentState = InitialState;
			_currentState.RegisterSignalHandlers();

			// The one HandleEvent delegate is registered as the qf4net state; the logical states
			// live in _currentState.
			InitializeState(HandleEvent);
			InitializeHandlers();
		}

		#region Logging methods roll up to the predominate ILogger interface
		/// <summary>
		/// NoPlateSlot marks a machine with no slot, so the slot is left out of the text.
		/// </summary>
		public void LogMessage(string message)
		{
			if (Slot != Instrument.Slots.NoPlateSlot)
				_logger.LogMessage(string.Format("State machine {0} on slot {1}: {2}",
					_currentState == null ? string.Empty : _currentState.Name, Slot, message));
			else
				_logger.LogMessage("State machine " + (_currentState == null ? string.Empty : _currentState.Name) + ": " + message);
		}

		public void LogMessage(IQEvent qEvent, string message, object[] parameters)
		{
			LogMessage(qEvent, string.Format(message, parameters));
		}

		public void LogMessage(IQEvent qEvent, string message)
		{
			if (Slot != Instrument.Slots.NoPlateSlot)
				_logger.LogMessage(string.Format("State machine {0} on slot {1} with signal {2}: {3}",
					_currentState == null ? string.Empty : _currentState.Name,
					Slot, qEvent.QpSignal(), message));
			else
				_logger.LogMessage("State machine " + (_currentState == null ? string.Empty : _currentState.Name) + " with signal " +
					qEvent.QpSignal() +  ": " + message);
		}
		#endregion

		/// <summary>
		/// Single entry point for qf4net. Entry goes to the current state, and exit also moves to
		/// the state set by Transition.
		/// </summary>
		private QState HandleEvent(IQEvent @event)
		{
			try
			{
				switch (@event.QSignal)
				{
					case (int)QpSignals.QP_ENTRY_SIGNAL:
						return _currentState.Enter(@event);
					case (int)QpSignals.QP_EXIT_SIGNAL:
						// Exit must run on the outgoing state before the swap below, or the new
						// state would get the exit signal.
						QState retVal = _currentState.Exit(@event);
						// The dropped-message handler moves with the current state, so only the
						// active state reports dropped signals.
						_currentState.EventNotHandledEvent -= CurrentState_EventNotHandledEvent;
						// _toBeState is set only by Transition, so an exit that is not caused by
						// Transition would install a stale or null state.
						_currentState = _toBeState;

						_currentState.EventNotHandledEvent += CurrentState_EventNotHandledEvent;
						_currentState.RegisterSignalHandlers();
						return retVal;
					default:
						return _currentState.HandleEvent(@event);
				}
			}
			//one button, one top level  try/catch block
			catch (Exception ex)
			{
				Logger.LogMessage("Captured exception " + ex.Message + " while handling event " + @event.QpSignal() + " in SM " + 
					(_currentState == null ? string.Empty : _currentState.Name));
				return TopState;
			}
		}

		/// <summary>
		/// The target must be stored before TransitionTo, because the exit signal it raises reads
		/// _toBeState.
		/// </summary>
		protected void Transition(IQPState nextState, ref QHsm.TransitionChain transitionChain)
		{
			_toBeState = nextState;
			// The target handler is always HandleEvent, so qf4net sees a self-transition that
			// fires exit and entry, and the chain caches that path.
			TransitionTo(HandleEvent, ref transitionChain);
		}

		#region State Machine Implementations of states
		private void CurrentState_EventNotHandledEvent(IQPState source, IQEvent args)
		{
			if (_logDroppedStates)
			{
				Logger.LogMessage("From state machine " + source.Name + " dropped message " + args.QpSignal());
			}
		}
		#endregion

		#region Private
		private readonly ILogger _logger;
		private IQPState _currentState;
		private IQPState _toBeState;

		//so we do not spam the logs too much for dropped messages turning this off and on	
		// while debugging an issue is present is generally recommended
		private readonly bool _logDroppedStates = false;
		#endregion
	}
}
