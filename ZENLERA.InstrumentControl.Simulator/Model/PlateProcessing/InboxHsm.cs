/*
 * Runs the inbox for one plate slot on top of HsmBase. It subscribes to every QpSignals value
 * except MaxSignal and builds its first state through an injected factory, passing itself as
 * parameters, logger and transition sink. State objects call the public XToY methods. Each one
 * moves the event subscriptions from the old state object to the new one, sets the target through
 * Transition with that path's own TransitionChain, and updates InboxBusy and InboxAllocating.
 * Events raised by the scanning, loading and removing states become slot and plate status
 * callbacks, scanned-plate handling and instrument warnings. Outside callers drive the machine
 * through StartScanning and StopScanning, which publish slot events.
 */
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
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
	/// <summary>
	/// This state machine circumvents the normal hsm dispatch algorithms
	/// in favor of a direction connection, that bypasses the system dispatcher
	/// for better performance
	/// </summary>
	public class InboxHsm : HsmBase, IInboxHsm, InboxSM.IInboxStateParameters, InboxSM.IInboxStateTransitions
	{
		/// <summary>
		/// The dispatcher factory runs once here and its result goes to the base. The timer and
		/// initial-state factories are only stored; they run when HsmBase reads InitialState during
		/// InitializeStateMachine.
		/// </summary>
		public InboxHsm(ILogger logger, InstrumentControlConfig config, IPlateUpdateCallbacks callback, IInstrumentErrorCallbacks errorCallbacks, IPlateInfoScannedHandler scannedHandler, PlateInfo plateInfo, Func<IQActive, IQPTimer> timerFactory, Func<IQF> dispatcherFactory,
		Func<IInboxStateParameters, IStateMessageLogger, IQF, IInboxStateTransitions, Func<IQPTimer>, IQPState> initialStateFactory)
			: base(logger,dispatcherFactory())
		{
			Config = config;
			Plate = plateInfo;
			Callback = callback;
			ErrorCallbacks = errorCallbacks;
			_scannedHandler = scannedHandler;
			_initialStateFactory = initialStateFactory;
			_timerFactory = timerFactory;
		}

		#region HsmBase Implementation
		/// <summary>
		/// Override this to allow the dispatcher to subscribe to the signals that
		/// need to come to this state machine
		/// </summary>
		protected override IEnumerable<QpSignals> Signals
		{
			// Takes every signal except MaxSignal, so any published event reaches this machine and
			// the current state decides whether to handle it or drop it.
			get { return Conversion.GetValues<QpSignals>().Except(new [] {QpSignals.MaxSignal}); }
		}

		/// <summary>
		/// Supplies the state this state machine starts in
		/// </summary>
		protected override IQPState InitialState
		{
			// Each read calls the factory anew. Timers made by states come from the timer factory
			// applied to this object.
			get { return _initialStateFactory(this, this, Dispatcher, this, () => _timerFactory(this)); }
		}

		/// <summary>
		/// Nothing to wire here; state events are hooked and unhooked per transition in the methods
		/// below.
		/// </summary>
		protected override void InitializeHandlers()
		{
		}

		#endregion
	
		#region IInboxStateTransitions Implementation
		/// <summary>
		/// Both flags are cleared, so StartScanning accepts requests once idle is reached.
		/// </summary>
		public void InitialToIdle(IQPState initialState, IQPState idleState)
		{
			Transition(idleState, ref _initialToIdleState);
			InboxBusy = false;
			InboxAllocating = false;
		}

		/// <summary>
		/// IdleToScanning registers these handlers, and both ScanningToLoading and ScanningToIdle
		/// unregister them, so they stay attached only while a scanning state is current.
		/// </summary>
		private void RegisterEventHandlers(IInboxScanningState scanningState)
		{
			scanningState.ScanningEvent += ScanningState_ScanningEvent;
			scanningState.ScannedEvent += ScanningState_ScannedEvent;
		}

		private void UnregisterEventHandlers(IInboxScanningState scanningState)
		{
			scanningState.ScanningEvent -= ScanningState_ScanningEvent;
			scanningState.ScannedEvent -= ScanningState_ScannedEvent;
		}

		/// <summary>
		/// Registered by ScanningToLoading and removed by LoadingToLoaded or LoadingToIdle.
		/// </summary>
		private void RegisterEventHandlers(IInboxLoadingState loadingState)
		{
			loadingState.LoadingEvent += LoadingState_LoadingEvent;
			loadingState.LoadedEvent += LoadingState_LoadedEvent;
			loadingState.LoadingAbortedEvent += LoadingState_LoadingAbortedEvent;
			loadingState.LoadingAbortClearedEvent += LoadingState_LoadingAbortClearedEvent;
		}

		private void UnregisterEventHandlers(IInboxLoadingState loadingState)
		{
			loadingState.LoadingEvent -= LoadingState_LoadingEvent;
			loadingState.LoadedEvent -= LoadingState_LoadedEvent;
			loadingState.LoadingAbortedEvent -= LoadingState_LoadingAbortedEvent;
			loadingState.LoadingAbortClearedEvent -= LoadingState_LoadingAbortClearedEvent;
		}

		/// <summary>
		/// Registered by LoadedToRemoving and OutboxToRemoving, and removed only by RemovingToIdle.
		/// </summary>
		private void RegisterEventHandlers(IInboxRemovingState removingState)
		{
			removingState.RemovingEvent += RemovingState_RemovingEvent;
			removingState.RemovedEvent += RemovingState_RemovedEvent;
		}

		private void UnregisterEventHandlers(IInboxRemovingState removingState)
		{
			removingState.RemovingEvent -= RemovingState_RemovingEvent;
			removingState.RemovedEvent -= RemovingState_RemovedEvent;
		}


		/// <summary>
		/// Handlers are attached before Transition runs, so the state's events reach this object
		/// from the start. InboxAllocating stays true until the scanned event fires or scanning
		/// returns to idle.
		/// </summary>
		public void IdleToScanning(IQPState idleState, IInboxScanningState scanningState)
		{
			RegisterEventHandlers(scanningState);
			Transition(scanningState, ref _idlestateToScanningState);
			InboxBusy = true;
			InboxAllocating = true;
		}

		/// <summary>
		/// Scanning is skipped and only InboxBusy is raised, so StartScanning refuses while the
		/// plate runs.
		/// </summary>
		public void IdleToRunning(IQPState idleState, IQPState runningState)
		{
			Transition(runningState, ref _idleStateToRunningState);
			InboxBusy = true;
		}

		/// <summary>
		/// Flags are untouched, so the inbox stays busy through loading.
		/// </summary>
		public void ScanningToLoading(IInboxScanningState scanningState, IInboxLoadingState loadingState)
		{
			UnregisterEventHandlers(scanningState);
			RegisterEventHandlers(loadingState);
			Transition(loadingState, ref _scanningStateToLoadingState);
		}

		/// <summary>
		/// The cancel path clears both flags, making StartScanning available again.
		/// </summary>
		public void ScanningToIdle(IInboxScanningState scanningState, IQPState idleState)
		{
			UnregisterEventHandlers(scanningState);
			Transition(idleState, ref _scanningStateToIdleState);
			InboxBusy = false;
			InboxAllocating = false;
		}

		/// <summary>
		/// The slot is reported as scanned before the plate and the same callback go to the scanned
		/// handler. Only InboxAllocating is cleared; InboxBusy stays set.
		/// </summary>
		private void ScanningState_ScannedEvent(IInboxScanningState source, ScannedEventArgs args)
		{
			Callback.SlotStatusUpdate(args.Plate.SlotNumber, Instrument.SlotLifecycleStatus.LT_Scanned);
			_scannedHandler.PlateScanned(args.Plate, Callback);
			InboxAllocating = false;
		}

		private void ScanningState_ScanningEvent(IInboxScanningState source, ScanningEventArgs args)
		{
			LogMessage("Scanning plate....." + args.Slot);
		}

		/// <summary>
		/// InboxBusy stays true while the plate sits loaded.
		/// </summary>
		public void LoadingToLoaded(IInboxLoadingState loadingState, IQPState loadedState)
		{
			UnregisterEventHandlers(loadingState);
			Transition(loadedState, ref _loadingStateToLoadedState);
		}

		/// <summary>
		/// Clears InboxBusy but leaves InboxAllocating as it was, which may still be true if no
		/// scanned event fired.
		/// </summary>
		public void LoadingToIdle(IInboxLoadingState loadingState, IQPState idleState)
		{
			UnregisterEventHandlers(loadingState);
			Transition(idleState, ref _loadingStateToIdleState);
			InboxBusy = false;
		}

		private void LoadingState_LoadedEvent(IInboxLoadingState source, LoadedEventArgs args)
		{
			Callback.SlotStatusUpdate(args.Slot, Instrument.SlotLifecycleStatus.LT_Loaded);
			Callback.PlateStatusUpdate(args.Slot, Instrument.PlateStatus.PS_PLATE_IN_CARTRIDGE);
		}

		/// <summary>
		/// Wrong orientation keeps the slot in loading and flags an orientation error. Wrong slot
		/// raises a warning only when ErrorCodes returns a code for that slot. Any other reason
		/// does nothing.
		/// </summary>
		private void LoadingState_LoadingAbortedEvent(IInboxLoadingState source, LoadingAbortedEventArgs args)
		{
			switch (args.PlateStatusReason)
			{
				case AbortLoadOnPlateType.AbortByWrongOrientation:
					Callback.SlotStatusUpdate(args.Slot, Instrument.SlotLifecycleStatus.LT_Loading);
					Callback.PlateStatusUpdate(args.Slot, Instrument.PlateStatus.PS_PLATE_ORIENTATION_ERROR);
					break;
				case AbortLoadOnPlateType.AbortByWrongSlot:
					var unexpectedError = ErrorCodes.GetUnexpectedPlateErrorCodeForEntry(args.Slot);
					if(unexpectedError != null)
						ErrorCallbacks.InstrumentHadError(Instrument.InstrumentErrorType.WarningError, unexpectedError.Value);
					break;
			}
		}

		/// <summary>
		/// Mirrors the aborted handler. Orientation puts the slot back to scanned with a
		/// corner-not-found status, and wrong slot clears the same warning code the abort raised.
		/// </summary>
		private void LoadingState_LoadingAbortClearedEvent(IInboxLoadingState source, LoadingAbortedEventArgs args)
		{
			switch (args.PlateStatusReason)
			{
				case AbortLoadOnPlateType.AbortByWrongOrientation:
					Callback.SlotStatusUpdate(args.Slot, Instrument.SlotLifecycleStatus.LT_Scanned);
					Callback.PlateStatusUpdate(args.Slot, Instrument.PlateStatus.PS_PLATE_CORNER_NOT_FOUND);
					break;
				case AbortLoadOnPlateType.AbortByWrongSlot:
					var unexpectedError = ErrorCodes.GetUnexpectedPlateErrorCodeForEntry(args.Slot);
					if (unexpectedError != null)
						ErrorCallbacks.InstrumentErrorCleared(unexpectedError.Value);
					break;
			}
		}

		private void LoadingState_LoadingEvent(IInboxLoadingState source, LoadingEventArgs args)
		{
			LogMessage("Loading plate...." + args.Slot);
		}

		/// <summary>
		/// No flag change: InboxBusy remains true from earlier transitions.
		/// </summary>
		public void LoadedToRunning(IQPState loadedState, IQPState runningState)
		{
			Transition(runningState, ref _loadedStateToRunState);
		}
		
		/// <summary>
		/// Removing handlers are attached before entering, as on the outbox path.
		/// </summary>
		public void LoadedToRemoving(IQPState loadedState, IInboxRemovingState removingState)
		{
			RegisterEventHandlers(removingState);
			Transition(removingState, ref _loadedStateToRemovingState);
		}

		/// <summary>
		/// Neither flag changes; the inbox remains busy while the plate is in the outbox.
		/// </summary>
		public void RunToOutbox(IQPState runningState, IQPState outboxState)
		{
			Transition(outboxState, ref _runStateToOutboxState);
		}

		public void OutboxToRemoving(IQPState outboxState, IInboxRemovingState removingState)
		{
			RegisterEventHandlers(removingState);
			Transition(removingState, ref _outboxStateToRemovingState);
		}

		/// <summary>
		/// Only InboxBusy is cleared; InboxAllocating keeps its value.
		/// </summary>
		public void RemovingToIdle(IInboxRemovingState removingState, IQPState idleState)
		{
			UnregisterEventHandlers(removingState);
			Transition(idleState, ref _removingStateToIdleState);
			InboxBusy = false;
		}
		
		/// <summary>
		/// Finishing a removal produces no callback here.
		/// </summary>
		private void RemovingState_RemovedEvent(IInboxRemovingState source, RemovedEventArgs args)
		{
		}

		private void RemovingState_RemovingEvent(IInboxRemovingState source, RemovingEventArgs args)
		{
			LogMessage("Removing plate..." + args.Slot);
		}
		#endregion

		#region IInboxStateParameters
		/// <summary>
		/// Can be set only by the members of the state machine
		/// </summary>
		public bool InboxBusy { get; private set; }
		/// <summary>
		/// Set by IdleToScanning, and cleared by the scanned event, ScanningToIdle or
		/// InitialToIdle.
		/// </summary>
		public bool InboxAllocating { get; private set; }

		public InstrumentControlConfig Config { get; private set; }

		public PlateInfo Plate { get; private set; }

		public IPlateUpdateCallbacks Callback { get; private set; }

		public IInstrumentErrorCallbacks ErrorCallbacks { get; private set; }

		/// <summary>
		/// Queried from the callback again on every read.
		/// </summary>
		public IEnumerable<Instrument.Slots> AvailableSlots { get { return Callback.GetAvailablePlateSlots(); } }

		/// <summary>
		/// HsmBase uses this to prefix log lines with the slot unless it is NoPlateSlot.
		/// </summary>
		public override Instrument.Slots Slot
		{
			get { return Plate.SlotNumber; }
		}

		/// <summary>
		/// Gives states that see this object as IStateParameters the base class top state.
		/// </summary>
		QState IStateParameters.TopState
		{
			get { return base.TopState; }
		}
		#endregion

		#region IInboxHsm implementation - External Controller Interface
		/// <summary>
		/// Refuses with SlotNotAvailableError while InboxBusy. Otherwise it publishes
		/// BEGIN_SCANNING for this slot and returns success at once, before any state has reacted.
		/// </summary>
		public IErrorResult StartScanning()
		{
			if (InboxBusy)
				return new SlotNotAvailableError(Plate.SlotNumber, "Inbox is busy in a run");

			Dispatcher.Publish(new SlotEvent(Plate.SlotNumber, QpSignals.BEGIN_SCANNING));
			return new NoErrorResult();
		}

		/// <summary>
		/// Publishes CANCEL_SCANNING with no busy check; what follows depends on the current state.
		/// </summary>
		public IErrorResult StopScanning()
		{
			Dispatcher.Publish(new SlotEvent(Plate.SlotNumber, QpSignals.CANCEL_SCANNING));
			return new NoErrorResult();
		}
		#endregion

		#region Private
		private readonly IPlateInfoScannedHandler _scannedHandler;
		/// <summary>
		/// One TransitionChain per path, passed by ref to TransitionTo. Every path targets the
		/// single HandleEvent handler, whose exit step swaps in the pending state object.
		/// </summary>
		private QHsm.TransitionChain _initialToIdleState;
		//Loading Path
		private QHsm.TransitionChain _idlestateToScanningState;
		private QHsm.TransitionChain _idleStateToRunningState;
		private QHsm.TransitionChain _scanningStateToLoadingState;
		private QHsm.TransitionChain _scanningStateToIdleState;
		private QHsm.TransitionChain _loadingStateToLoadedState;
		private QHsm.TransitionChain _loadingStateToIdleState;
		private QHsm.TransitionChain _loadedStateToRunState;
		private QHsm.TransitionChain _loadedStateToRemovingState;
		//Unload Path
		private QHsm.TransitionChain _runStateToOutboxState;
		private QHsm.TransitionChain _outboxStateToRemovingState;
		private QHsm.TransitionChain _removingStateToIdleState;

		/// <summary>
		/// Applied to this object each time a state asks for a timer.
		/// </summary>
		private readonly Func<IQActive, IQPTimer> _timerFactory;
		private readonly Func<IInboxStateParameters, IStateMessageLogger, IQF, IInboxStateTransitions, Func<IQPTimer>, IQPState>
			_initialStateFactory;
		#endregion
	}
}
