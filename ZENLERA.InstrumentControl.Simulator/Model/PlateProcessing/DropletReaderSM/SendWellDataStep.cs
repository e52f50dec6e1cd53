/*
 * Sends one well's droplet readings to the RedBox and ends that well's step chain, since NextStep
 * returns null. RunStep opens a connection from the factory. SendDataToRedBox then writes a
 * header, multiplate, plate and well blobs and the chunked droplet values in that order, checking
 * a trigger after each part. A pending well reset or an exception gives ResetNetworkConnection,
 * which makes RunStep resend the well over a new connection, while a cancelled error token gives
 * DRModuleInErrorState. After the loop the step waits WaitTimePerWell and reports the well
 * acquired.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriviNor.Shared;
using ZENLERA.InstrumentControl.Simulator.Data;
using Instrument;
using ILogger = ZENLERA.InstrumentControl.Simulator.Data.Interfaces.ILogger;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{
    public class SendWellDataStep: IDropletReaderStep
    {
        private readonly ushort[] _rawValues;
        private readonly IDRStatusCallbacks _drCallbacks;
        private readonly InstrumentControlConfig _instrumentConfig;
        private readonly ILogger _logger;
        private readonly CancellationToken _errorToken;
        private readonly Func<ICommunication> _commFactory;
        /// <summary>
        /// Passed to the plate and well blob writers as their base header length. ChunkSize and
        /// ChunkHeaderSize go to the droplet data writer, so the chunk size used here is this
        /// constant, not InstrumentControlConfig.ChunkSize.
        /// </summary>
        private const int BaseBlobHeaderLength = 3;
        private const int ChunkHeaderSize = 8;
        private const int ChunkSize = 4096;
        
        public SendWellDataStep(CancellationToken errorToken, 
            ushort[] rawValues, 
            IDRStatusCallbacks drCallbacks, 
            InstrumentControlConfig instrumentConfig, 
            Func<ICommunication> commFactory, 
            ILogger logger)
        {
            _errorToken = errorToken;
            _rawValues = rawValues;
            _drCallbacks = drCallbacks;
            _instrumentConfig = instrumentConfig;
            _logger = logger;
            _commFactory = commFactory;
        }

        private async Task<ReturnCodeForWellReading> SendDataToRedBox(
            ushort[] data,
            int plateSlot,
            bool lastWell,
            int wellIndex,
            string ripFolderPath,
            ICommunication writer,
            Func<ReturnCodeForWellReading> checkWellTrigger)
        {
            // Computed before the try so the catch can log the well name.
            var wellName = WellNameUtils.GetWellName(wellIndex, 8, 12);
            try
            {
                // The writers run in list order, which is the order the data goes onto the
                // connection.
                var data_readers = new List<IDropletReaderData>
                {
                    new DropletReaderDataHeader(lastWell),
                    new DropletReaderDataMultiplateBlob(),
                    new DropletReaderDataPlateBlob(wellIndex, ripFolderPath, BaseBlobHeaderLength),
                    new DropletReaderDataWellBlob(wellIndex, ripFolderPath, BaseBlobHeaderLength, _logger),
                    new DropletReaderDropletData(data, _instrumentConfig, _logger, ChunkSize, ChunkHeaderSize),
                };

                foreach (var dataReader in data_readers)
                {
                    var receiveResult = await dataReader.SendData(writer, checkWellTrigger);
                    if (receiveResult != ReturnCodeForWellReading.Success)
                    {
                        return receiveResult;
                    }

                    // The trigger is checked again after each part, so a reset or error raised
                    // while a part was being written stops the well before the next part.
                    receiveResult = checkWellTrigger();
                    if (receiveResult != ReturnCodeForWellReading.Success)
                    {
                        return receiveResult;
                    }
                }

                _logger.LogMessage($"Successfully sent all data to RedBox for well: {WellNameUtils.GetWellName(wellIndex, 8, 12)}");
            }
            catch (Exception e)
            {
                // Any exception marks the well WellService_Processing_Failed and is turned into
                // ResetNetworkConnection, so RunStep resends the well on a new connection.
                _logger.LogMessage($"Received error: {e.Message}\nwhile reading well: {wellName}");
                _drCallbacks.WellStatusChanged((Instrument.Slots)plateSlot, (byte)wellIndex, WellStatus.WellService_Processing_Failed);
                return ReturnCodeForWellReading.ResetNetworkConnection;
            }
            return ReturnCodeForWellReading.Success;
        }

        public async Task<ReturnCodeForWellReading> RunStep(AcquireWellParameters parameters)
        {
            var sendResult = ReturnCodeForWellReading.Success;
            try
            {
                do
                {
                    // Each pass opens a fresh connection, which is disposed at the end of that
                    // pass.
                    using (var networkComm = _commFactory())
                    {
                        if (networkComm.IsConnected())
                        {
                            _logger.LogMessage("Sending all data to RedBox for well: " + parameters.Well.WellName);
                            sendResult = await SendDataToRedBox(_rawValues, (int)parameters.Slot, parameters.IsLastWell,
                                parameters.Well.WellIndex, parameters.Plate.RipFolderPath,
                                networkComm, () =>
                                {
                                    // The reset flag is checked before the error token. If both
                                    // are set, the first pass returns ResetNetworkConnection and
                                    // retries; ResetCheck then clears the flag, and the next check
                                    // returns DRModuleInErrorState.
                                    if (parameters.CheckResetWell())
                                    {
                                        return ReturnCodeForWellReading.ResetNetworkConnection;
                                    }

                                    if (_errorToken.IsCancellationRequested)
                                    {
                                        return ReturnCodeForWellReading.DRModuleInErrorState;
                                    }
                                    return ReturnCodeForWellReading.Success;
                                });
                            if (sendResult == ReturnCodeForWellReading.Success)
                            {
                                _drCallbacks.WellStatusChanged(parameters.Slot, parameters.Well.WellIndex, WellStatus.WellService_Processing);
                            }
                        }
                        else
                        {
                            // No send happens, so sendResult keeps its earlier value. On the first
                            // pass that is Success, which ends the loop with the well skipped;
                            // after a reset it is ResetNetworkConnection, which tries again.
                            _logger.LogMessage("Failed to connect to RedBox for plate in slot: " + parameters.Slot + ", skipping analysis");
                        }
                    }
                    if (sendResult == ReturnCodeForWellReading.ResetNetworkConnection)
                    {
                        _logger.LogMessage("Retrying " + parameters.Well.WellName + " due to a sent error to RedBox");
                    }
                    // The flag is cleared after every pass, so a single interrupt on its own
                    // causes at most one retry.
                    parameters.ResetCheck();
                } while (sendResult == ReturnCodeForWellReading.ResetNetworkConnection);
            }
            catch (Exception e)
            {
                _logger.LogMessage($"Error occurred: {e.Message}\nduring well acquisition on well: {parameters.Well.WellName}");
                _drCallbacks.WellStatusChanged(parameters.Slot, parameters.Well.WellIndex, WellStatus.Well_Acquired_Failed);
            }
            
            // Every path reaches this delay and the Well_Acquired report, including a
            // DRModuleInErrorState result and a caught exception. The returned code is what
            // Dr.ProcessCurrentPlate checks to decide whether to stop the plate.
            await Task.Delay(_instrumentConfig.WaitTimePerWell);
            _drCallbacks.WellStatusChanged(parameters.Slot, parameters.Well.WellIndex, WellStatus.Well_Acquired);
            return sendResult;
        }

        /// <summary>
        /// Returning null ends the step chain for this well in Dr.ProcessCurrentPlate.
        /// </summary>
        public IDropletReaderStep NextStep(AcquireWellParameters parameters) { return null; }
    }
}
