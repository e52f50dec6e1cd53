/*
 * Inbox state that times the scan of a plate. Entry starts a 1-second repeating timer that raises
 * ScanningEvent and a one-shot timer after Config.PlateScanWaitTime seconds; when the one-shot
 * fires for this slot, ScannedEvent carries the plate and the state moves to InboxLoadingState.
 * CANCEL_SCANNING or PROC_REMOVE_PLATE for this slot reports CANCELLED and moves to InboxIdleState
 * marked cancelled. Door signals only keep _doorOpened current for the next state.
 */
using System;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions;
using qf4net;
using PriviNor.Shared;
using NLog;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    public class InboxScanningState : InboxBaseState, IInboxScanningState
    {
        private readonly IQPTimer _scanPeriodTimer;
        private readonly IQPTimer _scanFinishedTimer;
        /// <summary>
        /// Starts from the constructor value, follows door signals, and is passed to whichever
        /// state comes next.
        /// </summary>
        private bool _doorOpened;
        public override string Name => "InboxScanningState";
        public event EventHandler<IInboxScanningState, ScanningEventArgs> ScanningEvent;
        public event EventHandler<IInboxScanningState, ScannedEventArgs> ScannedEvent;

        public InboxScanningState(bool doorOpened, IInboxStateParameters parameters, IStateMessageLogger logger, IQF dispatcher, IInboxStateTransitions transitions, Func<IQPTimer> timerFactory) : base(parameters, logger, dispatcher, transitions, timerFactory)
        {
            _scanPeriodTimer = timerFactory();
            _scanFinishedTimer = timerFactory();
            _doorOpened = doorOpened;
        }

        public override QState Enter(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Entering state");
            // Period ticks carry only the slot, while the finish event carries the plate so that
            // ScannedEvent can pass it on.
            _scanPeriodTimer.Repeating(TimeSpan.FromSeconds(1), new SlotEvent(Parameters.Slot, QpSignals.SCAN_PERIOD_TIMER));
            _scanFinishedTimer.Arm(TimeSpan.FromSeconds(Parameters.Config.PlateScanWaitTime), new InboxEvent(Parameters.Plate, QpSignals.SCAN_FINISHED_TIMER));
            return null;
        }

        public override QState Exit(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Leaving state");
            _scanPeriodTimer.Disarm();
            _scanFinishedTimer.Disarm();
            return null;
        }

        private QState ScanPeriod(IQEvent qEvent)
        {
            if (qEvent.ValidateInboxEvent(Parameters, out SlotEvent _))
            {
                ScanningEvent?.Invoke(this, new ScanningEventArgs(Parameters.Slot));
            }
            return null;
        }

        public override void RegisterSignalHandlers()
        {
            RegisterSignalHandler(QpSignals.SCAN_PERIOD_TIMER, ScanPeriod);
            RegisterSignalHandler(QpSignals.SCAN_FINISHED_TIMER, ScanFinished);
            RegisterSignalHandler(QpSignals.CANCEL_SCANNING, Cancel);
            // Both cancel signals share Cancel, and each is acted on only when it is a SlotEvent
            // for this slot.
            RegisterSignalHandler(QpSignals.PROC_REMOVE_PLATE, Cancel);
            RegisterSignalHandler(QpSignals.OPEN_INBOX_COMPLETED, InboxOpened);
            RegisterSignalHandler(QpSignals.CLOSE_INBOX_REQUEST, InboxClosing);
        }

        private QState Cancel(IQEvent qEvent)
        {
            // An InboxEvent also passes this check, since the generic constraint used in
            // ScanFinished makes it a SlotEvent.
            if (qEvent.ValidateInboxEvent(Parameters, out SlotEvent _))
            {
                Logger.LogMessage(qEvent, "Scanning Cancelled");
                // The cancellation status is reported against this inbox's slot.
                Parameters.Callback.PlateStatusUpdate(Parameters.Slot, PlateStatus.CANCELLED);
                // The true argument marks the following idle state as cancelled.
                Transitions.ScanningToIdle(this, Create<InboxIdleState>((l, p, d, t, f) => new InboxIdleState(_doorOpened, true, p, l, d, t, f)));
            }
            return null;
        }

        private QState ScanFinished(IQEvent qEvent)
        {
            // Needs an InboxEvent rather than just a SlotEvent because the plate is read from it;
            // a plain SlotEvent with this signal is ignored.
            if (qEvent.ValidateInboxEvent(Parameters, out InboxEvent inboxEvent))
            {
                Logger.LogMessage(qEvent, "Scanning period ended... moving to loading state since plate was scanned and allocated");
                ScannedEvent?.Invoke(this, new ScannedEventArgs(inboxEvent.Plate));
                Transitions.ScanningToLoading(this, Create<InboxLoadingState>((l, p, d, t, f) => new InboxLoadingState(_doorOpened, p, l, d, t, f)));
            }
            return null;
        }

        private QState InboxOpened(IQEvent qEvent)
        {
            _doorOpened = true;
            return null;
        }

        /// <summary>
        /// As in the removing state, the door counts as closed once closing is requested, but as
        /// open only when opening completes.
        /// </summary>
        private QState InboxClosing(IQEvent arg)
        {
            _doorOpened = false;
            return null;
        }
    }
}
