/*
 * Simulates the inbox door as a qf4net active object that moves Closed, Opening, Opened, Closing
 * and back to Closed, driven by OPEN_INBOX_REQUEST and CLOSE_INBOX_REQUEST. Each moving state arms
 * two timers on entry: a repeating one whose ticks are only logged, and a one-shot one. When the
 * one-shot fires, the state reports the new DoorStatus through the callbacks, publishes the
 * matching COMPLETED signal and transitions; exit disarms both timers. A request arriving in any
 * other state falls to the default branch and is dropped. The four Door event args types carry no
 * data.
 */
using System;
using System.Linq;
using ZENLERA.InstrumentControl.Simulator.Data;
using qf4net;
using PriviNor.Shared;
using DotNet.Utils;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Utilities;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    public class DoorOpeningEventArgs : EventArgs
    {
    }

    public class DoorClosingEventArgs : EventArgs
    {
    }

    public class DoorOpenedEventArgs : EventArgs
    {
    }

    public class DoorClosedEventArgs : EventArgs
    {
    }
}

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxDoorSM
{
    /// <summary>
    /// Keeps no door flag of its own: the current QState is the door position, and DoorStatus is
    /// pushed to the callbacks at each change.
    /// </summary>
    public class InboxDoorSM : QActive
    {
        /// <summary>
        /// Resolved once from the factory in the constructor and used only to publish completion
        /// signals.
        /// </summary>
        private readonly IQF _dispatcher;
        /// <summary>
        /// Drives the repeating progress tick; its period is InboxDoorWaitTime, read as seconds.
        /// </summary>
        private readonly IQPTimer _pollingTimer;
        /// <summary>
        /// One-shot timer that ends Opening or Closing; its delay is read from the config as
        /// milliseconds.
        /// </summary>
        private readonly IQPTimer _finishedTimer;
        private readonly IDoorStatusUpdateCallbacks _callbacks;
        private readonly InstrumentControlConfig _config;
        private readonly ILogger _logger;
        /// <summary>
        /// Each timerFactory call is bound to this object, and the two timers are separate so the
        /// tick can keep repeating while the completion is still pending.
        /// </summary>
        public InboxDoorSM(ILogger logger, InstrumentControlConfig config,
            Func<IQF> dispatcher, Func<IQActive, IQPTimer> timerFactory, IDoorStatusUpdateCallbacks callbacks)
        {
            _logger = logger;
            _config = config;
            _dispatcher = dispatcher();
            _pollingTimer = timerFactory(this);
            _finishedTimer = timerFactory(this);
            _callbacks = callbacks;
        }

        protected override void InitializeStateMachine()
        {
            // Subscribes through the QF.Instance singleton to every value Conversion.GetValues
            // yields except MaxSignal, so any published request signal reaches this object;
            // publishing later uses the injected dispatcher.
            Conversion.GetValues<QpSignals>().Except(new[] { QpSignals.MaxSignal }).ForEach(sig => QF.Instance.Subscribe(this, (int)sig));

            InitializeState(Initial);
        }

        /// <summary>
        /// Initial pseudostate: on INIT it reports CLOSED first, because entering Closed reports
        /// nothing, and then enters Closed.
        /// </summary>
        private QState Initial(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QpSignals.ENTRY_SIGNAL:
                    {
                        _logger.LogMessage("InboxDoorSM: Initial State Entry");
                        break;
                    }
                case (int)QpSignals.INIT_SIGNAL:
                    {
                        _callbacks.DoorStatusUpdate(DoorStatus.CLOSED);
                        TransitionTo(Closed, ref _initialStateToClosedState);
                        break;
                    }
                case (int)QpSignals.EXIT_SIGNAL:
                    {
                        _logger.LogMessage("InboxDoorSM: Initial State Exit");
                        break;
                    }
                default:
                    break;
            }
            // Every state returns TopState for every signal, whether it handled the signal or not.
            return TopState;
        }

        private QState Closed(IQEvent e)
        {
            switch (e.QSignal)
            {
                case (int)QpSignals.ENTRY_SIGNAL:
                    {
                        _logger.LogMessage("InboxDoorSM: Closed State Entry");
                        break;
                    }
                // OPEN_INBOX_REQUEST is the only signal Closed acts on; a repeated close request
                // here is ignored.
                case (int)QpSignals.OPEN_INBOX_REQUEST:
                    {
                        _logger.LogMessage("InboxDoorSM: Transitioning to the opening state");
                        TransitionTo(Opening, ref _closedStateToOpeningState);
                        break;
                    }
                case (int)QpSignals.EXIT_SIGNAL:
                    {
                        _logger.LogMessage("InboxDoorSM: Closed State Exit");
                        break;
                    }
                default:
                    break;
            }
            return TopState;
        }

        private QState Closing(IQEvent e)
        {
            switch (e.QSignal)
            {
                case (int)QpSignals.ENTRY_SIGNAL:
                    {
                        _logger.LogMessage("InboxDoorSM: Closing State Entry");
                        _callbacks.DoorStatusUpdate(DoorStatus.CLOSING);
                        // Example: an InboxDoorWaitTime of 1 and an InboxDoorClosingTime of 3000
                        // log a tick each second and finish after 3 s.
                        _pollingTimer.Repeating(TimeSpan.FromSeconds(_config.InboxDoorWaitTime), new QEvent((int)QpSignals.CLOSING_WHILE_POLLING_SIGNAL));
                        _finishedTimer.Arm(TimeSpan.FromMilliseconds(_config.InboxDoorClosingTime), new QEvent((int)QpSignals.CLOSING_FINISHED_SIGNAL));
                        break;
                    }
                case (int)QpSignals.CLOSING_WHILE_POLLING_SIGNAL:
                    {
                        _logger.LogMessage("InboxDoorSM: Closing inbox state....");
                        break;
                    }
                // Reports CLOSED and publishes completion before transitioning, so listeners see
                // the final status before the state is left.
                case (int)QpSignals.CLOSING_FINISHED_SIGNAL:
                    {
                        _logger.LogMessage("InboxDoorSM: Transitioning to the closed state");
                        _callbacks.DoorStatusUpdate(DoorStatus.CLOSED);
                        _dispatcher.Publish(new QEvent((int)QpSignals.CLOSE_INBOX_COMPLETED));
                        TransitionTo(Closed, ref _closingStateToClosedState);
                        break;
                    }
                case (int)QpSignals.EXIT_SIGNAL:
                    {
                        _logger.LogMessage("InboxDoorSM: Closing State Exit");
                        // Without this, the repeating tick would keep posting
                        // CLOSING_WHILE_POLLING_SIGNAL after the door is closed.
                        _pollingTimer.Disarm();
                        _finishedTimer.Disarm();
                        break;
                    }
                default:
                    break;
            }
            return TopState;
        }

        private QState Opening(IQEvent e)
        {
            switch (e.QSignal)
            {
                case (int)QpSignals.ENTRY_SIGNAL:
                    {
                        _logger.LogMessage("InboxDoorSM: Opening State Entry");
                        _callbacks.DoorStatusUpdate(DoorStatus.OPENING);
                        // Mirrors Closing with the opening signals and InboxDoorOpeningTime; a
                        // CLOSE_INBOX_REQUEST arriving now is dropped, so the door still finishes
                        // opening.
                        _pollingTimer.Repeating(TimeSpan.FromSeconds(_config.InboxDoorWaitTime), new QEvent((int)QpSignals.OPENING_WHILE_POLLING_SIGNAL));
                        _finishedTimer.Arm(TimeSpan.FromMilliseconds(_config.InboxDoorOpeningTime), new QEvent((int)QpSignals.OPENING_FINISHED_SIGNAL));
                        break;
                    }
                case (int)QpSignals.OPENING_WHILE_POLLING_SIGNAL:
                    {
                        _logger.LogMessage("InboxDoorSM: Opening inbox state....");
                        break;
                    }
                // Order matters to listeners: DoorStatus becomes OPEN before OPEN_INBOX_COMPLETED
                // is published, and both happen before the transition.
                case (int)QpSignals.OPENING_FINISHED_SIGNAL:
                    {
                        _logger.LogMessage("InboxDoorSM: Transitioning to the opened state");
                        _callbacks.DoorStatusUpdate(DoorStatus.OPEN);
                        _dispatcher.Publish(new QEvent((int)QpSignals.OPEN_INBOX_COMPLETED));
                        TransitionTo(Opened, ref _openingStateToOpenedState);
                        break;
                    }
                case (int)QpSignals.EXIT_SIGNAL:
                    {
                        _logger.LogMessage("InboxDoorSM: Opening State Exit");
                        _pollingTimer.Disarm();
                        _finishedTimer.Disarm();
                        break;
                    }
                default:
                    break;
            }
            return TopState;
        }

        private QState Opened(IQEvent e)
        {
            switch (e.QSignal)
            {
                case (int)QpSignals.ENTRY_SIGNAL:
                    {
                        _logger.LogMessage("InboxDoorSM: Opened State Entry");
                        break;
                    }
                // This is the only way out of Opened; an OPEN_INBOX_REQUEST here is ignored.
                case (int)QpSignals.CLOSE_INBOX_REQUEST:
                    {
                        _logger.LogMessage("InboxDoorSM: Transitioning to the closing state");
                        TransitionTo(Closing, ref _openedStateToClosingState);
                        break;
                    }
                case (int)QpSignals.EXIT_SIGNAL:
                    {
                        _logger.LogMessage("InboxDoorSM: Opened State Exit");
                        break;
                    }
                default:
                    break;
            }
            return TopState;
        }

        /// <summary>
        /// Static cache fields passed by ref to TransitionTo, one per transition and shared by
        /// every instance, since each instance has the same states.
        /// </summary>
        private static TransitionChain _initialStateToClosedState;
        private static TransitionChain _closedStateToOpeningState;
        private static TransitionChain _openingStateToOpenedState;
        private static TransitionChain _openedStateToClosingState;
        private static TransitionChain _closingStateToClosedState;
    }
}
