/*
 * Runs one heat-staking pass on a single chip through the DGMaster service of the local
 * controller, then waits for its done or failed event. Execute first builds node containers for
 * the local and fluidics controllers and checks that each needed service is present. If logging is
 * on, it then starts a background loop that writes sensor readings to a CSV file every half
 * second. Finally it runs the staking on a worker task. The shared _runComplete flag is the only
 * link between the staking and the logging loop, which runs until that flag turns true. In
 * simulation mode nothing is done.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using DotNet.Utils;
using NLog;
using Dna2DLib;

namespace Dna2Components.DG
{
    public class HsOneChipStep : StepInterfaces.IStep
    {
        public const string StepDescription = "DG - Heat Stake One Chip";
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        private Dna2 _dna2;
        /// <summary>
        /// Chip number 1 to 6, set once from the ChipPosition in the constructor, sent to RunHsChip
        /// and used in the log file name.
        /// </summary>
        private readonly byte _chipId;
        private bool _simulation;
        /// <summary>
        /// Passed unchanged to EventSet.Wait as the limit for the done or failed event to arrive.
        /// </summary>
        private uint _timeout;
        private bool _loggingEnabled;
        private string _logFileLocation;
        /// <summary>
        /// Written on the staking side and polled by StartLogging on another thread; once true, the
        /// logging loop ends.
        /// </summary>
        private bool _runComplete = false;

        private NodeContainer DGLocalController;
        private NodeContainer DGFluidicsController;

        public HsOneChipStep(Dna2 dna2, ChipPosition chipId, bool simulation, bool loggingEnabled, uint timeout)
        {
            _dna2 = dna2;
            _timeout = timeout;
            _simulation = simulation;
            _loggingEnabled = loggingEnabled;

            // Log files go into a Logs folder beside the executing assembly, not into the working
            // directory.
            var directoryPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            _logFileLocation = System.IO.Path.Combine(directoryPath, "Logs");

            // Maps CHIP1 to CHIP6 onto 1 to 6; any other ChipPosition value matches no case and
            // leaves _chipId at 0.
            switch (chipId)
            {
                case ChipPosition.CHIP1:
                    _chipId = 1;
                    break;
                case ChipPosition.CHIP2:
                    _chipId = 2;
                    break;
                case ChipPosition.CHIP3:
                    _chipId = 3;
                    break;
                case ChipPosition.CHIP4:
                    _chipId = 4;
                    break;
                case ChipPosition.CHIP5:
                    _chipId = 5;
                    break;
                case ChipPosition.CHIP6:
                    _chipId = 6;
                    break;
            }
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                // Runs before logging starts, so the containers the logging loop reads are already
                // built; if a service is missing this throws and neither logging nor staking
                // begins.
                InitializeNodes();

                if (_loggingEnabled)
                {
                    // Not awaited: the loop runs alongside the staking task and ends only when
                    // _runComplete turns true.
                    System.Threading.Tasks.Task.Run(() => StartLogging());
                }

                try
                {
                    await System.Threading.Tasks.Task.Run(() => HsOneChip(_chipId));
                }
                finally
                {
                    // Set here as well as at the end of HsOneChip because HsOneChip throws on the
                    // failed event or on timeout and never reaches its own assignment; without
                    // this the logging loop would not end after a failure.
                    _runComplete = true;
                }
            }
        }

        /// <summary>
        /// Each service is checked right after its container is built, so a missing one fails the
        /// step with a named message before any command is sent.
        /// </summary>
        private void InitializeNodes()
        {
            // Local Controller container
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);

            // Fluidics Controller container
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);

            // assert that services are not null
            if (DGLocalController.DGLocalController == null)
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DGLocalController service not available");

            if (DGLocalController.DGMaster == null)
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DGMaster service not available");


            if (DGLocalController.Axis == null)
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Axis service not available");

            if (DGFluidicsController.DGFluidicsController == null)
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DGFluidicsController service not available");

            if (DGFluidicsController.DGOilTrimming == null)
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DGOilTrimming service not available");
        }

        private void HsOneChip(byte chipId)
        {
            //Register for the HS Finish event
            Event eventRunHsFinish = new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, (byte)DGMasterEvents.HEAT_STAKING_DONE_EVENT);
            // Both events come from the DGMaster service on the local controller.
            Event eventRunHsError = new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, (byte)DGMasterEvents.HEAT_STAKE_FAILED_EVENT);
            var events = new EventSet(eventRunHsFinish);
            events.Add(eventRunHsError);
            // WaitTypes.Any makes Wait return as soon as either the done event or the failed event
            // arrives.
            events.Activate(EventSet.WaitTypes.Any);

            // The chipId parameter is not used; the field _chipId is sent instead. The command is
            // sent after the finish and error events are registered and activated.
            Dna2DLib.Utils.CheckForApiError(DGLocalController.DGMaster.RunHsChip(_chipId), StepDescription, string.Format("heat staking chip {0}", _chipId.ToString()));

            // False means neither event arrived within _timeout.
            var triggered = events.Wait(_timeout);
            if (triggered)
            {
                // Only the first triggered event is checked; if it is the done event, the step
                // falls through as a success.
                if (events.EventsTriggered[0].EventId == eventRunHsError.EventId)
                {
                    // The header lists the same columns, in the same order, as the CSV written by
                    // StartLogging, minus its DateTime column, so the single reading taken at
                    // failure can be matched against the log.
                    Logger.Error("Sensor readings at error:\nCoarsePressure_PSI,CoarseVacuum_PSI,FineVacuum_PSI,OilTrimmingVacuum_PSI,AirFlow_sccm,AmbientPressure_PSI,AmbientTemperature_C,PlateTemperature_C,HeaterTemperature_C,DGHeadPos,DGHSHeadPos\n" + DG_Utils.GetDGSensorsReadingsString(DGFluidicsController, DGLocalController, StepDescription));
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "HS failed to finish");
                }
            }
            else
            {
                Logger.Error("Sensor readings at error:\nCoarsePressure_PSI,CoarseVacuum_PSI,FineVacuum_PSI,OilTrimmingVacuum_PSI,AirFlow_sccm,AmbientPressure_PSI,AmbientTemperature_C,PlateTemperature_C,HeaterTemperature_C,DGHeadPos,DGHSHeadPos\n" + DG_Utils.GetDGSensorsReadingsString(DGFluidicsController, DGLocalController, StepDescription));
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "HS failed to finish - timeout error");
            }

            _runComplete = true;
        }

        private void StartLogging()
        {
            // The file name holds the step description, the chip id and a per-second timestamp,
            // for example "Logs/DG - Heat Stake One Chip_3_2024-01-05_14-03-22.csv".
            // AppendText adds to the file if two runs start in the same second.
            var path = System.IO.Path.Combine(_logFileLocation, string.Format("{0}_{1}_{2}.csv", StepDescription, _chipId.ToString(), DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss")));
            using (StreamWriter file = System.IO.File.AppendText(path))
            {
                Logger.Info("Logging Fill Reservoir step data to {0}", path);
                file.WriteLine("DateTime,CoarsePressure_PSI,CoarseVacuum_PSI,FineVacuum_PSI,OilTrimmingVacuum_PSI,AirFlow_sccm,AmbientPressure_PSI,AmbientTemperature_C,PlateTemperature_C,HeaterTemperature_C,DGHeadPos,DGHSHeadPos");
                file.Flush();

                var timestamp = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff");
                var sensorValues = "";

                // Each pass writes one timestamped row and flushes it at once, so rows already
                // written stay in the file if the run stops. With the 500 ms sleep this gives
                // about two rows per second, less the time spent reading the sensors.
                while (!_runComplete)
                {
                    timestamp = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff");
                    sensorValues = string.Format("{0},{1}", timestamp, DG_Utils.GetDGSensorsReadingsString(DGFluidicsController, DGLocalController, StepDescription));
                    file.WriteLine(sensorValues);
                    file.Flush();
                    Thread.Sleep(500);
                }
            }
        }
    }
}
