/*
 * Quantum-framework active object that models an RFID reader with three states. Initial waits for
 * QPSIG_RFID_READY and moves to IdleState. IdleState moves to ProcessingState on QPSIG_RFID_READ,
 * and ProcessingState returns to IdleState on QPSIG_RFID_DONE. Each state function calls a
 * matching hook before its transition; those hooks and the entry and exit hooks are empty, so the
 * class only tracks state. InitializeStateMachine names the current thread, subscribes to signals
 * and then sets Initial as the starting state.
 */
using System;
using System.Linq;
using System.Threading;
using DotNet.Utils;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using qf4net;
using NLog;
using System.Diagnostics;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    #region

    #endregion

public class Rfid : QActive
    {
        private readonly ZENLERA.InstrumentControl.Simulator.Data.Interfaces.ILogger _logger;

        /// <summary>
        /// Static transition chains, passed by ref to TransitionTo so the framework can record each
        /// transition path once. Because they are static, they are shared by every Rfid instance.
        /// </summary>
        private static TransitionChain _initialToIdleState;
        private static TransitionChain _idlestateToProcessingState;
        private static TransitionChain _processingstateToIdleState;

        #region Additions

        #endregion

        /// <summary>
        /// Only stores the logger for LogMessage; subscription and state setup are left to
        /// InitializeStateMachine.
        /// </summary>
        public Rfid(ZENLERA.InstrumentControl.Simulator.Data.Interfaces.ILogger logger)
        {
            this._logger = logger;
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
        /// State handlers follow the framework contract: returning null marks the event as handled,
        /// and returning TopState passes it to the parent state.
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

                // The hook runs before TransitionTo, so it still executes while the machine is in
                // Initial.
                case (int)QpSignals.QPSIG_RFID_READY:
                {
                    this.Initial_RFID_READY(qEvent);
                    TransitionTo(new QState(this.IdleState), ref Rfid._initialToIdleState);
                        return null;
                    }

                case (int)QpSignals.QPSIG_EXIT:
                {
                    this.Initial_Exit(qEvent);
                        return null;
                    }

                // Any other signal, RFID_READ included, is not handled in Initial and goes to the
                // top state.
                default:
                    {
                        LogDroppedState(qEvent);
                        return this.TopState;
                    }
            }
        }

        public void IdleState_Entry(IQEvent qEvent)
        {
            #region Additions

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

                // A read request that arrives while in ProcessingState is not handled there, so
                // only an idle reader starts a read.
                case (int)QpSignals.QPSIG_RFID_READ:
                {
                    this.IdleState_RFID_READ(qEvent);
                    TransitionTo(new QState(this.ProcessingState), ref Rfid._idlestateToProcessingState);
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

        public void ProcessingState_Entry(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        private QState ProcessingState(IQEvent qEvent)
        {
            switch (qEvent.QSignal)
            {
                case (int)QpSignals.QPSIG_ENTRY:
                {
                    this.ProcessingState_Entry(qEvent);
                        return null;
                    }

                // Only QPSIG_RFID_DONE ends processing; the reader stays in ProcessingState until
                // that signal arrives.
                case (int)QpSignals.QPSIG_RFID_DONE:
                {
                    this.ProcessingState_RFID_DONE(qEvent);
                    TransitionTo(new QState(this.IdleState), ref Rfid._processingstateToIdleState);
                        return null;
                    }

                case (int)QpSignals.QPSIG_EXIT:
                {
                    this.ProcessingState_Exit(qEvent);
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

        public void Initial_RFID_READY(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        public void Initial_Exit(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        public void IdleState_RFID_READ(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        public void IdleState_Exit(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        public void ProcessingState_RFID_DONE(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        public void ProcessingState_Exit(IQEvent qEvent)
        {
            #region Additions

            #endregion
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Runs before the first event is handled; the thread name set here is the prefix
        /// LogMessage adds to each message.
        /// </summary>
        protected override void InitializeStateMachine()

        {
            // set name for this HSM thread
            Thread.CurrentThread.Name = this.ToString();

            // Subscribe to events              

            var qpSignals = Conversion.GetValues<QpSignals>().ToArray();
            // The bound Length - 1 leaves out the last value returned for QpSignals, so that
            // signal is never subscribed.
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
        /// Prefixes the current thread name, set in InitializeStateMachine, to the message and
        /// passes it to the injected logger.
        /// </summary>
        private void LogMessage(string message, bool isTrace = false)
        {
            LogLevel level = !isTrace ? LogLevel.Debug : LogLevel.Trace;

            _logger.LogMessage(Thread.CurrentThread.Name + ": " + message);
        }

        private void LogDroppedState(IQEvent qEvent)
        {
            string stateName;

            // Signals below 4 are converted with the framework's QSignals enum, and the rest with
            // QpSignals.
            if (qEvent.QSignal < 4)
                stateName = ((QSignals)qEvent.QSignal).ToString();
            else
                stateName = ((QpSignals)qEvent.QSignal).ToString();
        }

        #endregion
    }
}
