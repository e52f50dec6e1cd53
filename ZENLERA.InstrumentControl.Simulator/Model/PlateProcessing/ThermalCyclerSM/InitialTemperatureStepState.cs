/*
 * Simulates the lid heating phase of a thermal cycler run. Run ramps a lid temperature from the
 * default start temperature to the protocol's lid temperature, one ramp-rate increment per
 * simulated second. It reports each tick through the state-update callback while the block value
 * stays at the start temperature. NextState must be called after Run, because it hands the reached
 * lid temperature and the accumulated running time to LidTemperatureReachedStepState, which then
 * runs the protocol steps.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PriviNor.ddPCR.DataDefinitions;
using PriviNor.ddPCR.Shared.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM
{
    public class InitialTemperatureStepState : ITemperatureStepState
    {
        private readonly IThermalCyclerStateParameters _parameters;
        private readonly IStateMessageLogger _logger;
        private readonly IStepDelay _delay;
        private readonly ThermalProtocol _protocol;
        private readonly CancellationToken _token;
        /// <summary>
        /// Set by Run; NextState truncates it to int for the next state's lid temperature.
        /// </summary>
        private double _currentTemperature;
        /// <summary>
        /// Seconds of simulated time, one per loop tick; the next state continues counting from
        /// this value.
        /// </summary>
        private int _totalTimeRunning;

        public InitialTemperatureStepState(IThermalCyclerStateParameters parameters, IStateMessageLogger logger,
            IStepDelay delay, CancellationToken token, ThermalProtocol protocol)
        {
            _parameters = parameters;
            _logger = logger;
            _delay = delay;
            _token = token;
            _protocol = protocol;
        }

        public ReturnCodes Enter()
        {
            return ReturnCodes.ITS_COMMAND_COMPLETED_OK;
        }

        public ReturnCodes Exit()
        {
            return ReturnCodes.ITS_COMMAND_COMPLETED_OK;
        }

        public async Task< ReturnCodes> Run()
        {
            var targetTemperature = _protocol.LidTemperature;
            _currentTemperature = ProtocolConstants.c_ThermalCyclerDefaultStartTemperature;

            // For example, with a start of 20, a ramp rate of 2 and a lid target of 25, ticks
            // report 20, 22 and 24, the loop ends at 26, the value is set to 25 and running time
            // is 3. A target at or below the start skips the loop entirely.
            while (_currentTemperature < targetTemperature)
            {
                _logger.LogMessage($"Lid Temperature: {_currentTemperature}");
                _parameters.ThermalCyclerUpdateCallbacks.ThermalCyclerStateUpdate(new Data.Run.ThermalCyclerStepInformation(_totalTimeRunning,
                    (float)ProtocolConstants.c_ThermalCyclerDefaultStartTemperature, (float)_currentTemperature, 0, 0, 0, 0, 0, 1, 0));   
                await _delay.Delay(TimeSpan.FromSeconds(1));
                // Checked after the delay and before the counters advance, so a cancelled run
                // keeps the time of the last reported tick.
                if (_token.IsCancellationRequested)
                {
                    return ReturnCodes.IRS_COMMAND_ABORTED_BY_USER;
                }
                _totalTimeRunning++;
                _currentTemperature += ProtocolConstants.c_RunTimeGradientRampRate;
            }

            // Clamps any overshoot left by the last increment.
            _currentTemperature = targetTemperature;
            _logger.LogMessage("Target lid temperture reached!");
            
            return ReturnCodes.ITS_COMMAND_COMPLETED_OK;
        }

        public ITemperatureStepState NextState()
        {
            return new LidTemperatureReachedStepState(_parameters, 
                _token,
                _logger, 
                _delay, 
                (int)_currentTemperature, 
                _protocol,
                ProtocolConstants.c_ThermalCyclerDefaultStartTemperature,
                _totalTimeRunning);
        }
    }
}
