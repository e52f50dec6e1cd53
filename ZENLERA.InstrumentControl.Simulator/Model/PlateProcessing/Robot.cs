/*
 * Active object that models the plate handler robot as a cycle of states. Initial goes to
 * IdleState on QPSIG_HANDLER_READY. From there IdleState, UnloadingState, MovingState and
 * LoadingState each advance on one signal (UNLOAD_PLATE, PLATE_UNLOADED, PLATE_MOVED,
 * HANDLER_MOVED_PLATE), and LoadingState returns to IdleState. The only work done is reporting
 * HandlerStatus.Idle through the injected callbacks each time IdleState is entered; every other
 * hook is empty. A signal that the current state does not handle goes to the top state, so
 * out-of-order signals do not move the cycle.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using DotNet.Utils;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using qf4net;
using NLog;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    #region

    #endregion

public class Robot : QActive
    {
        private readonly ZENLERA.InstrumentControl.Simulator.Data.Interfaces.ILogger _logger;

        /// <summary>
        /// Static transition chains, one per edge of the cycle. They are passed by ref so the
        /// framework can record each path once, and they are shared across every Robot instance.
        /// </summary>
        private static TransitionChain _initialToIdleState;
        private static TransitionChain _idlestateToUnloadingState;
        private static TransitionChain _unloadingstateToMovingState;
        private static TransitionChain _movingstateToLoadingState;
        private static TransitionChain _loadingstateToIdleState;

        #region Additions

        /// <summary>
        /// Receives the idle status updates. It is used on every entry to IdleState, so it must be
        /// set before the machine starts.
        /// </summary>
        private readonly IHandlerStatusCallbacks _handlerCallbacks;

        #endregion

        /// <summary>
        /// Only stores its dependencies; subscription and the initial state are set later in
        /// InitializeStateMachine.
        /// </summary>
        public Robot(ZENLERA.InstrumentControl.Simulator.Data.Interfaces.ILogger logger, IHandlerStatusCallbacks handlerCallbacks)
        {
            this._logger = logger;
            #region Constructor

            _handlerCallbacks = handlerCallbacks;

            #endregion
        }

        private void InitalizeHandlers()
        {
            #region Additions

            #endregion
        }

        #region Elements



        #region Function Prototypes

        public void Initial_Entry(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        /// <summary>
        /// Returning null tells the framework the event was handled; returning TopState hands it to
        /// the parent state.
        /// </summary>
        private QState Initial(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QpSignals.QPSIG_ENTRY:
                {
                    this.Initial_Entry(qEvent);
                        return null;
                    }

                // The hook runs before TransitionTo, so it sees the machine still in Initial; if
                // it threw, the transition would not be reached.
                case (int)QpSignals.QPSIG_HANDLER_READY:
                {
                    this.Initial_HANDLER_READY(qEvent);
                    TransitionTo(new QState(this.IdleState), ref Robot._initialToIdleState);
                        return null;
                    }

                case (int)QpSignals.QPSIG_EXIT:
                {
                    this.Initial_Exit(qEvent);
                        return null;
                    }

                default:
                    {
                        LogDroppedState(qEvent);
                        return this.TopState;
                    }
            }
        }

        /// <summary>
        /// IdleState is entered both from Initial on handler ready and from LoadingState after each
        /// plate move. The idle status is therefore reported once at startup and once per completed
        /// cycle.
        /// </summary>
        public void IdleState_Entry(IQEvent qEvent)
        {
            #region Additions
            _handlerCallbacks.HandlerStatusUpdate(HandlerStatus.Idle);
            #endregion
        }

        private QState IdleState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QpSignals.QPSIG_ENTRY:
                {
                    this.IdleState_Entry(qEvent);
                        return null;
                    }

                // Only an idle robot accepts an unload request; the same signal in any other state
                // falls through to the top state.
                case (int)QpSignals.QPSIG_UNLOAD_PLATE:
                {
                    this.IdleState_UnloadPlate(qEvent);
                    TransitionTo(new QState(this.UnloadingState), ref Robot._idlestateToUnloadingState);
                        return null;
                    }

                case (int)QpSignals.QPSIG_EXIT:
                {
                    this.IdleState_Exit(qEvent);
                        return null;
                    }

                default:
                    {
                        LogDroppedState(qEvent);
                        return this.TopState;
                    }
            }
        }

        public void UnloadingState_Entry(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        private QState UnloadingState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QpSignals.QPSIG_ENTRY:
                {
                    this.UnloadingState_Entry(qEvent);
                        return null;
                    }

                // Example cycle: the signals UNLOAD_PLATE, PLATE_UNLOADED, PLATE_MOVED and
                // HANDLER_MOVED_PLATE, in that order, take the robot from Idle to Unloading,
                // Moving, Loading and back to Idle, where it reports idle again on arrival.
                case (int)QpSignals.QPSIG_PLATE_UNLOADED:
                {
                    this.UnloadingState_PlateUnloaded(qEvent);
                    TransitionTo(new QState(this.MovingState), ref Robot._unloadingstateToMovingState);
                        return null;
                    }

                case (int)QpSignals.QPSIG_EXIT:
                {
                    this.UnloadingState_Exit(qEvent);
                        return null;
                    }

                default:
                    {
                        LogDroppedState(qEvent);
                        return this.TopState;
                    }
            }
        }

        public void MovingState_Entry(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        private QState MovingState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QpSignals.QPSIG_ENTRY:
                {
                    this.MovingState_Entry(qEvent);
                        return null;
                    }

                // MovingState leaves only on PLATE_MOVED. A HANDLER_MOVED_PLATE that arrives early
                // is not handled here, so it cannot skip LoadingState.
                case (int)QpSignals.QPSIG_PLATE_MOVED:
                {
                    this.MovingState_PlateMoved(qEvent);
                    TransitionTo(new QState(this.LoadingState), ref Robot._movingstateToLoadingState);
                        return null;
                    }

                case (int)QpSignals.QPSIG_EXIT:
                {
                    this.MovingState_Exit(qEvent);
                        return null;
                    }

                default:
                    {
                        LogDroppedState(qEvent);
                        return this.TopState;
                    }
            }
        }

        public void LoadingState_Entry(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        private QState LoadingState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QpSignals.QPSIG_ENTRY:
                {
                    this.LoadingState_Entry(qEvent);
                        return null;
                    }

                // Completing the load returns to IdleState, whose entry action issues the idle
                // callback.
                case (int)QpSignals.QPSIG_HANDLER_MOVED_PLATE:
                {
                    this.LoadingState_HANDLER_MOVED_PLATE(qEvent);
                    TransitionTo(new QState(this.IdleState), ref Robot._loadingstateToIdleState);
                        return null;
                    }

                case (int)QpSignals.QPSIG_EXIT:
                {
                    this.LoadingState_Exit(qEvent);
                        return null;
                    }

                default:
                    {
                        LogDroppedState(qEvent);
                        return this.TopState;
                    }
            }
        }

        #endregion

        public void Initial_HANDLER_READY(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        public void Initial_Exit(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        public void IdleState_UnloadPlate(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        public void IdleState_Exit(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        public void UnloadingState_PlateUnloaded(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        public void UnloadingState_Exit(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        public void MovingState_PlateMoved(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        public void MovingState_Exit(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        public void LoadingState_HANDLER_MOVED_PLATE(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        public void LoadingState_Exit(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Called by the framework. It names the thread, which becomes the log prefix, subscribes
        /// to signals, and then sets Initial as the starting state.
        /// </summary>
        protected override void InitializeStateMachine()

        {
            // set name for this HSM thread
            Thread.CurrentThread.Name = this.ToString();

            // Subscribe to events              

            var qpSignals = Conversion.GetValues<QpSignals>().ToArray();
            // The bound Length - 1 skips the last value returned for QpSignals, so that signal is
            // never subscribed.
            for (int i = 0; i < qpSignals.Length - 1; i++)
                {
                    QF.Instance.Subscribe(this, (int)qpSignals[i]);
                }

        InitalizeHandlers();

            //// Init state machine

            this.InitializeState(new QState(this.Initial));
        }

        #endregion

        #region Logging

        /// <summary>
        /// Prefixes the thread name set in InitializeStateMachine to the message before passing it
        /// to the injected logger.
        /// </summary>
        private void LogMessage(string message, bool isTrace = false)
        {
            NLog.LogLevel level = !isTrace ? NLog.LogLevel.Debug : NLog.LogLevel.Trace;

            _logger.LogMessage(Thread.CurrentThread.Name + ": " + message);
        }

        /// <summary>
        /// Works out a readable signal name for an event that the current state does not handle.
        /// </summary>
        private void LogDroppedState(IQEvent qEvent)
        {
            string stateName;

            // Values below 4 are named with the framework's QSignals enum, and higher ones with
            // QpSignals.
            if (qEvent.QSignal < 4)
                stateName = ((QSignals)qEvent.QSignal).ToString();
            else
                stateName = ((QpSignals)qEvent.QSignal).ToString();
        }

        #endregion
    }
}
