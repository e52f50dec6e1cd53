/*
 * Creates the per-well droplet-reader steps and implements the first one. The factory holds the
 * shared callbacks, logger, plate runner, error token, config and communication factory, and hands
 * each step only what it needs. AquireWellStep asks the plate runner for a well's data and reports
 * status changes. Its NextStep builds a ProcessWellDataStep through the factory in the parameters,
 * and a null next step ends the chain for that well. NextStep reads the data stored by RunStep, so
 * RunStep must be awaited first on the same instance.
 */
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{
    /// <summary>
    /// Wraps instantiating the dependencies for Acquire Plate/Well and sending the data to the handler
    /// </summary>
    public class DropletReaderStepFactory
    {
        private readonly IDRStatusCallbacks _drCallbacks;
        private readonly ILogger _logger;
        private readonly IPlateRunner _plateRunner;
        private readonly CancellationToken _errorToken;
        private readonly InstrumentControlConfig _instrumentConfig;
        private readonly Func<ICommunication> _commFactory;

        public DropletReaderStepFactory(IDRStatusCallbacks drCallbacks,
            ILogger logger,
            IPlateRunner plateRunner,
            CancellationToken errorToken,
            InstrumentControlConfig instrumentConfig,
            Func<ICommunication> commFactory)
        {
            _drCallbacks = drCallbacks;
            _logger = logger;
            _plateRunner = plateRunner;
            _errorToken = errorToken;
            _instrumentConfig = instrumentConfig;
            _commFactory = commFactory;
        }

        /// <summary>
        /// Each call returns a new step, so data acquired for one well is never carried into
        /// another well's step.
        /// </summary>
        public AquireWellStep CreateAquireWellStep()
        {
            return new AquireWellStep(_drCallbacks,
                _logger,
                _plateRunner);
        }

        public ProcessWellDataStep CreateProcessWellDataStep(ushort[] rawData)
        {
            return new ProcessWellDataStep(rawData);
        }

        /// <summary>
        /// The send step receives the error token and the communication factory; the earlier steps
        /// need neither.
        /// </summary>
        public SendWellDataStep CreateSendWellDataStep(ushort[] rawData)
        {
            return new SendWellDataStep(_errorToken,
                rawData,
                _drCallbacks,
                _instrumentConfig,
                _commFactory,
                _logger);
        }
    }

    /// <summary>
    /// Command Dispatcher step that read well data.  Step will call the IHWManager's plate and well status updates too
    /// </summary>
    public class AquireWellStep : IDropletReaderStep
    {
        private readonly IDRStatusCallbacks _drCallbacks;
        private readonly ILogger _logger;
        private readonly IPlateRunner _plateRunner;
        /// <summary>
        /// Set by RunStep and read by NextStep. It stays at its previous value, which is null on a
        /// new instance, if RunWell throws.
        /// </summary>
        private Tuple<ushort[], float[]> _rawData;

        public AquireWellStep(IDRStatusCallbacks drCallbacks,
            ILogger logger,
            IPlateRunner plateRunner)
        {
            _drCallbacks = drCallbacks;
            _logger = logger;
            _plateRunner = plateRunner;
        }

        public async Task<ReturnCodeForWellReading> RunStep(AcquireWellParameters parameters)
        {
            var well = parameters.Well;
            var wellIndex = well.WellIndex;
            var wellName = well.WellName;

            // Status sequence for a well: Reading, then Processing after RunWell returns, then
            // Failed followed by Complete when no data came back. If RunWell throws, the well is
            // left at Reading and the exception is only logged.
            _drCallbacks.WellStatusChanged(parameters.Slot,
                wellIndex,
                WellStatus.Reading);
            try
            {
                _logger.LogMessage($"Acquiring data for well: {wellName}");
                _rawData = _plateRunner.RunWell(wellIndex, 8, 12);
                _drCallbacks.WellStatusChanged(parameters.Slot,
                    wellIndex,
                    WellStatus.Processing);

                // Let the "Processing" status to show up in the UI
                await Task.Delay(1000);

                if (_rawData == null)
                {
                    _logger.LogMessage($"FAILED: Did not acquire data for well: {wellName}");
                    _drCallbacks.WellStatusChanged(parameters.Slot,
                        wellIndex,
                        WellStatus.Failed);
                    _drCallbacks.WellStatusChanged(parameters.Slot,
                        wellIndex,
                        WellStatus.Complete);
                }
                else
                {
                    _logger.LogMessage($"SUCCESS: Acquired data for well: {wellName}");
                }
            }
            catch (Exception ex)
            {
                _logger.LogMessage($"Captured exception {ex.ToString()} when attempting to read well data for well {wellName}");
            }

            // Success is returned on every path, including no data and exceptions. Failure shows
            // up only through the status callbacks and through the null returned by NextStep.
            return ReturnCodeForWellReading.Success;
        }

        public IDropletReaderStep NextStep(AcquireWellParameters parameters)
        {
            var plate = parameters.Plate;
            var wellIndex = parameters.Well.WellIndex;

            if (_rawData == null)
            {
                return null;
            }

            // Only the ushort samples in Item1 go on to processing; the float array in Item2 is
            // not passed on.
            return parameters.StepFactory.CreateProcessWellDataStep(_rawData.Item1);
        }
    }
}
