/*
 * Thermal cycler state for a plate being processed. On entry it either arms a timer for a fixed
 * processing time or runs the plate's parsed thermal protocol step by step. Both paths end by
 * publishing TCIC_DONE for the plate's slot, and that signal moves the machine back to idle. An
 * error cancels the step loop and moves the machine to halting. Plates added while it runs go into
 * a dictionary that is shared with the idle state.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using PriviNor.ddPCR.DataDefinitions;
using PriviNor.ddPCR.Shared.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM
{
    public class ThermalCyclerRunningState : ThermalCyclerBaseState
    {
        /// <summary>
        /// Read again on each use rather than stored, so every call sees whatever plate the
        /// supplier returns at that moment.
        /// </summary>
        private readonly Func<PlateInfo> _plate;
        /// <summary>
        /// The same dictionary instance is updated here and then handed to the next idle state.
        /// </summary>
        private IDictionary<Instrument.Slots, PlateInfo> _plates;
        /// <summary>
        /// Created once per state instance and disarmed in Exit, so a pending timer does not fire
        /// after leaving.
        /// </summary>
        private readonly IQPTimer _tcFakeProcessingTimer;

        private readonly IStepDelay _delay = new AwaitStepDelay();

        private ITemperatureStepState _stepState;
        /// <summary>
        /// Filled in place through ref by UnserializeRunDefinition before the step loop uses it.
        /// </summary>
        private ThermalProtocol _protocol = new ThermalProtocol();
        /// <summary>
        /// Stays null in timer mode, so HandleTcError's null-conditional call does nothing then.
        /// </summary>
        private Action _cancelToken;

        public ThermalCyclerRunningState(Func<PlateInfo> plate, IDictionary<Instrument.Slots, PlateInfo> plates, IThermalCyclerStateParameters parameters,
            IThermalCyclerStateTransitions transitions, IQF dispatcher, IStateMessageLogger logger, Func<IQPTimer> timerFactory)
            : base(parameters.TopState, parameters, transitions, dispatcher, logger, timerFactory)
        {
            _plate = plate;
            _plates = plates;
            _tcFakeProcessingTimer = timerFactory();
        }

        public override string Name => "ThermalCyclerRunningState";

        private void RunThermalCyclerBasedOnTimer()
        {
            // For example, TCProcessingTime 5000 gives TCIC_DONE_INTERNAL after 5 s, and
            // DoneInternal republishes that as TCIC_DONE.
            _tcFakeProcessingTimer.Arm(TimeSpan.FromMilliseconds(Parameters.Config.TCProcessingTime), new SlotEvent(_plate().SlotNum, QpSignals.TCIC_DONE_INTERNAL));
        }

        /// <summary>
        /// Declared async void, so Enter returns as soon as the first await yields and does not see
        /// any exception thrown by the loop.
        /// </summary>
        private async void RunThermalCyclerBasedOnSteps()
        {
            using (var tokenSource = new CancellationTokenSource())
            {
                // Lets HandleTcError cancel the step loop; the source is disposed when the loop
                // ends, so cancelling after that is ignored.
                _cancelToken = () => { try { tokenSource.Cancel(); } catch (ObjectDisposedException) { } };

                _stepState = new InitialTemperatureStepState(Parameters, Logger, _delay, tokenSource.Token, _protocol);
                while (_stepState != null)
                {
                    _stepState.Enter();
                    var done = await _stepState.Run();
                    // On failure the method returns without publishing TCIC_DONE, and the using
                    // block still disposes the token source.
                    if (done != ReturnCodes.SUCCESS)
                    {
                        return;
                    }
                    // The next step is read before Exit. A null result ends the loop.
                    var next = _stepState.NextState();
                    _stepState.Exit();
                    _stepState = next;
                }
                // Published directly, not through the internal signal, because no timer is
                // involved on this path.
                Dispatcher.Publish(new SlotEvent(_plate().SlotNum, QpSignals.TCIC_DONE));
            }
        }
        public override QState Enter(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Entering state...");
            // The timer is used in three cases: real processing is off, the plate has no protocol,
            // or the protocol fails to parse.
            if (!Parameters.Config.TcRealProcessing)
            {
                Logger.LogMessage(qEvent, "Will not process thermal cycling steps in real time... will just wait..." + Parameters.Config.TCProcessingTime + " ms");
                RunThermalCyclerBasedOnTimer();
            }
            else
            {
                if (_plate()?.Tc?.ThermalProtocol == null)
                {
                    Logger.LogMessage(qEvent, "Plate is badly defined for this thermal protocol... will run on timer");
                    RunThermalCyclerBasedOnTimer();
                }
                else
                {
                    var parseDone = ThermalProtocol.UnserializeRunDefinition(_plate().Tc.ThermalProtocol, ref _protocol);
                    if (parseDone != ReturnCodes.SUCCESS)
                    {
                        Logger.LogMessage(qEvent, $"Could not parse {_plate().Tc.ThermalProtocol} properly due to error {parseDone}... will just wait {Parameters.Config.TCProcessingTime} ms");
                        RunThermalCyclerBasedOnTimer();
                    }
                    else
                    {
                        Logger.LogMessage(qEvent, "Will process thermal cycling steps in real time");
                        RunThermalCyclerBasedOnSteps();
                    }
                }
            }
            // Reported as Processing whichever path started, after the timer or loop has begun.
            Parameters.ThermalCyclerUpdateCallbacks.ThermalCyclerStatusUpdate(Instrument.TCStatus.Processing);
            return null;
        }

        public override QState Exit(IQEvent qEvent)
        {
            Logger.LogMessage(qEvent, "Exiting state...");
            // Only the timer is stopped here. The step loop is cancelled only through
            // HandleTcError.
            _tcFakeProcessingTimer.Disarm();
            return null;
        }

        public override void RegisterSignalHandlers()
        {
            base.RegisterSignalHandlers();
            // The as-cast yields null if the event is not of the expected type.
            this.RegisterSignalHandler(QpSignals.TCIC_DONE, q => q as SlotEvent, Done);
            this.RegisterSignalHandler(QpSignals.TCIC_DONE_INTERNAL, q => q as SlotEvent, DoneInternal);
            this.RegisterSignalHandler(QpSignals.PROC_ADD_PLATE, q => q as PlateEvent, AddPlate);
        }

        protected override void HandleTcError()
        {
            _cancelToken?.Invoke();
            // Cancellation runs before the transition, so the loop's token is signalled before
            // halting begins.
            Transitions.RunningToHalting(this, new ThermalCyclerHaltingState(Parameters, Transitions, Logger, Dispatcher, TimerFactory, _plate().SlotNum));
        }

        private QState AddPlate(PlateEvent arg)
        {
            Logger.LogMessage(arg, $"Received add plate during thermal cycling processing....");
            // The indexer overwrites an existing plate for the same slot instead of throwing.
            _plates[arg.Slot] = arg.Plate;
            return null;
        }

        private QState DoneInternal(SlotEvent arg)
        {
            Dispatcher.Publish(new SlotEvent(arg.Slot, QpSignals.TCIC_DONE));
            return null;
        }

        private QState Done(SlotEvent arg)
        {
            Logger.LogMessage(arg, $"Run state completed...");
            // Only the finished slot is removed. The remaining plates go to the idle state in the
            // same dictionary.
            if (_plates.ContainsKey(arg.Slot))
            {
                _plates.Remove(arg.Slot);
            }
            Transitions.RunningToIdle(this, new ThermalCyclerIdleState(_plates, Parameters, Transitions, Dispatcher, Logger, TimerFactory));
            return null;
        }
    }
}
