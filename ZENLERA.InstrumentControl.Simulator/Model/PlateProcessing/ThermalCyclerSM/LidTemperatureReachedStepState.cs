/*
 * Runs a thermal protocol's step list after the lid has heated, simulating each step against one
 * shared TemperatureGauge. The gauge is seeded with the running time and lid temperature carried
 * from the lid phase. RunList walks a list of steps and dispatches each by type to a Visit
 * overload. Temperature and gradient steps retarget the gauge, then tick it once per simulated
 * second until the targets are reached and again until the hold time passes; goto steps re-run a
 * range of earlier steps through RunList. Each tick reports time, average block temperature and
 * lid temperature with the step number and, inside a goto, the repeat index; NextState returns
 * null, so this is the last step state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriviNor.ddPCR.DataDefinitions;
using PriviNor.ddPCR.Shared.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM
{
    public class LidTemperatureReachedStepState : ITemperatureStepState
    {
        private readonly IThermalCyclerStateParameters _parameters;
        private readonly IStateMessageLogger _logger;
        private readonly int _lidTemperature;
        private readonly ThermalProtocol _protocol;
        private readonly TemperatureGauge _gauge;
        private readonly CancellationToken _token;
        /// <summary>
        /// The constructor always replaces this default with the passed delay.
        /// </summary>
        private readonly IStepDelay _delay = new AwaitStepDelay();
        private double _currentTemperature;
        private int _totalTimeRunning;

        public LidTemperatureReachedStepState(IThermalCyclerStateParameters parameters, CancellationToken token,
            IStateMessageLogger logger, IStepDelay delay, int lidTemperature, ThermalProtocol protocol,
            double currentTemperature, int totalTimeRunning)
        {
            _parameters = parameters;
            _token = token;
            _logger = logger;
            _delay = delay;
            _lidTemperature = lidTemperature;
            _protocol = protocol;
            _currentTemperature = currentTemperature;
            _totalTimeRunning = totalTimeRunning;
            // Total run time continues from the lid phase, so reported times do not restart at
            // zero.
            _gauge = new TemperatureGauge(_totalTimeRunning, _lidTemperature);
        }

        public ReturnCodes Enter()
        {
            return ReturnCodes.ITS_COMMAND_COMPLETED_OK;
        }

        public ReturnCodes Exit()
        {
            return ReturnCodes.ITS_COMMAND_COMPLETED_OK;
        }

        /// <summary>
        /// headerLogger runs before each step and messenger forwards each gauge tick with the step
        /// that caused it, so Run and goto repeats can log and report differently while sharing the
        /// dispatch.
        /// </summary>
        private async Task<ReturnCodes> RunList(IEnumerable<IStep> steps, Action<IStep> headerLogger, Action<int, double, double, IStep> messenger)
        {
            foreach (var step in steps)
            {
                headerLogger(step);

                switch (step)
                {
                    // Each step type has a guarded case that continues on success and an unguarded
                    // case that ends the whole list with an abort code on any other result. Steps
                    // of any other type match no case and are skipped.
                    case TemperatureStep temperatureStep when await Visit(temperatureStep, messenger) == ReturnCodes.ITS_COMMAND_COMPLETED_OK:
                        continue;
                    case TemperatureStep _:
                        return ReturnCodes.IRS_COMMAND_ABORTED_BY_USER;
                    case GotoStep gotoStep when await Visit(gotoStep) == ReturnCodes.ITS_COMMAND_COMPLETED_OK:
                        continue;
                    case GotoStep _:
                        return ReturnCodes.IRS_COMMAND_ABORTED_BY_USER;
                    case GradientStep gradStep when await Visit(gradStep, messenger) == ReturnCodes.ITS_COMMAND_COMPLETED_OK:
                        continue;
                    case GradientStep _:
                        return ReturnCodes.IRS_COMMAND_ABORTED_BY_USER;
                }
            }

            return ReturnCodes.ITS_COMMAND_COMPLETED_OK;
        }

        public async Task<ReturnCodes> Run()
        {
            // Top-level steps log no header and report a repeat index of 0; step numbers are
            // reported one-based.
            return await RunList(_protocol.StepsList, _ => { },
                (tt, ct, lt, s) =>
                {
                    _parameters.ThermalCyclerUpdateCallbacks.ThermalCyclerStateUpdate(
                        new Data.Run.ThermalCyclerStepInformation(tt, (float) ct, (float) lt, 0, 0, 0, 0, 0,
                            (ushort) (s.StepNumber + 1), 0));
                });
        }

        public ITemperatureStepState NextState()
        {
            return null;
        }

        private async Task<ReturnCodes> Visit(TemperatureStep step, Action<int, double, double, IStep> messenger)
        {
            // A positive TcMaxRealProcessingTime replaces every step's own hold time.
            var holdTime = _parameters.Config.TcMaxRealProcessingTime > 0
                ? _parameters.Config.TcMaxRealProcessingTime
                : step.HoldTime;

            // Retargeting resets the gauge's hold counter; the callback closes over this step so
            // ticks report its number.
            _gauge.UpdateSingleTargetTemperature(step.Temperature, holdTime, (tt, ct, lt) => messenger(tt, ct, lt, step));
            _logger.LogMessage($"Temperature Step {step.StepNumber + 1}: Target Temp: {step.Temperature}, Hold Time {step.HoldTime}");
            
            // Ramp phase: one gauge tick per simulated second, stopping on cancellation, which is
            // checked after each delay.
            while (!_gauge.TemperatureReached())
            {
                await _delay.Delay(TimeSpan.FromSeconds(1));
                if (_token.IsCancellationRequested)
                {
                    return ReturnCodes.IRS_COMMAND_ABORTED_BY_USER;
                }
                _gauge.Update(_logger);
            }
         
            _logger.LogMessage($"Temperature Step {step.StepNumber + 1}: Reached Target Temp: {step.Temperature}, will hold for {holdTime - _gauge.CurrentRunTime}");
            // Hold phase: the gauge counts hold seconds only while all targets are reached, and
            // ends once that count exceeds the hold time.
            while (!_gauge.HoldTimeReached())
            {
                await _delay.Delay(TimeSpan.FromSeconds(1));
                if (_token.IsCancellationRequested)
                {
                    return ReturnCodes.IRS_COMMAND_ABORTED_BY_USER;
                }
                _gauge.Update(_logger);
            }
            
            _logger.LogMessage($"Temperature Step {step.StepNumber + 1}: Reached Hold Time: {step.HoldTime}");
            return ReturnCodes.ITS_COMMAND_COMPLETED_OK;
        }

        private async Task<ReturnCodes> Visit(GradientStep step, Action<int, double, double, IStep> messenger)
        {
            var holdTime = _parameters.Config.TcMaxRealProcessingTime > 0
                ? _parameters.Config.TcMaxRealProcessingTime
                : step.HoldTime;

            // Low and high targets go in that order; the gauge keeps one simulated temperature per
            // target and reports their average.
            _gauge.UpdateTargetTemperatures(new List<double> { step.LowTemperature, step.HighTemperature }, holdTime, (tt, ct, lt) => messenger(tt, ct, lt, step));
            _logger.LogMessage($"Gradient Step {step.StepNumber + 1}: Target Temp 1: {step.HighTemperature}, Target Temp 2: {step.LowTemperature}, Hold Time {holdTime}");
            
            while (!_gauge.TemperatureReached())
            {
                await _delay.Delay(TimeSpan.FromSeconds(1));
                if (_token.IsCancellationRequested)
                {
                    return ReturnCodes.IRS_COMMAND_ABORTED_BY_USER;
                }
                _gauge.Update(_logger);
            }
            
            _logger.LogMessage($"Temperature Step {step.StepNumber + 1}: Reached Target Temp 1: {step.HighTemperature} and Target Temp 2: {step.LowTemperature}, will hold for {holdTime - _gauge.CurrentRunTime}");
            while (!_gauge.HoldTimeReached())
            {
                await _delay.Delay(TimeSpan.FromSeconds(1));
                if (_token.IsCancellationRequested)
                {
                    return ReturnCodes.IRS_COMMAND_ABORTED_BY_USER;
                }
                _gauge.Update(_logger);
            }
            
            return ReturnCodes.ITS_COMMAND_COMPLETED_OK;
        }

        private async Task<ReturnCodes> Visit(GotoStep step)
        {
            // Repeats the steps from GotoTargetStepNumber up to but not including this goto step,
            // GotoCycleNumber times, indexing StepsList by step number. For example, a goto at
            // step 5 with target 2 and 3 cycles runs steps 2, 3 and 4 three more times after their
            // first pass in the outer list. The target must not lie after the goto, since a
            // negative count makes Enumerable.Range throw.
            for (var repeatIndex = 1; repeatIndex <= step.GotoCycleNumber; repeatIndex++)
            {
                _logger.LogMessage($"{repeatIndex}/{step.GotoCycleNumber}: Repeating goto step {step.StepNumber + 1}, starting at {step.GotoTargetStepNumber + 1}");
                await RunList(
                    Enumerable.Range(step.GotoTargetStepNumber, step.StepNumber - step.GotoTargetStepNumber)
                        .Select(i => _protocol.StepsList[i]),
                    s => _logger.LogMessage($"{repeatIndex}/{step.GotoCycleNumber}: Repeating step {s.StepNumber + 1}"),
                    (tt, ct, lt, s) =>
                    {
                        // Same reporting as at top level, but carrying the one-based repeat index
                        // of this pass.
                        _parameters.ThermalCyclerUpdateCallbacks.ThermalCyclerStateUpdate(
                            new Data.Run.ThermalCyclerStepInformation(tt, (float) ct, (float) lt, 0, 0, 0, 0, 0,
                                (ushort) (s.StepNumber + 1), (ushort) repeatIndex));
                    });
                // Cancellation is checked once after each full pass.
                if (_token.IsCancellationRequested)
                {
                    return ReturnCodes.IRS_COMMAND_ABORTED_BY_USER;
                }
            }
            
            return ReturnCodes.ITS_COMMAND_COMPLETED_OK;
        }
    }
}
