/*
 * Runs droplet generation on one DG chip as a step. It checks that the needed controller services
 * exist, clears run metrics and optionally starts a background CSV logger. It then sends the run
 * command and blocks on the finish or error event until the timeout. _runComplete is the only
 * state shared between the run and the logger; it is set when the run ends, normally or by
 * exception, and stops the logging loop. On failure a sensor row is logged before
 * StepFailedException is thrown, and in simulation Execute does nothing.
 */
using System;
using NLog;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Reflection;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading.Tasks;

using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using Dna2Components.DG;

namespace Dna2Components.DG
{
    public class DgOneChipStep : IStep 
    {
        public const string StepDescription = "DG - DG One Chip";
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private Dna2 _dna2;
        private readonly byte _chipId;
        private bool _accelerated;
        private bool _loggingEnabled;
        /// <summary>
        /// Set by DgOneChip on success and by Execute's finally; StartLogging polls it from another
        /// thread to know when to stop.
        /// </summary>
        private bool _runComplete = false;
        private string _logFileLocation;
        private bool _simulation;
        /// <summary>
        /// Milliseconds DgOneChip waits for the finish or error event.
        /// </summary>
        private uint _timeout;

        NodeContainer DGLocalController;
        NodeContainer DGFluidicsController;

        /// <summary>
        /// Log files go in a Logs folder beside the executing assembly. CHIP1 to CHIP6 map to chip
        /// ids 1 to 6; any other value leaves _chipId at its default of 0.
        /// </summary>
        public DgOneChipStep(Dna2 dna2, ChipPosition chipId, bool accelerated, bool loggingEnabled, bool simulation, uint timeout)
        {
            _dna2 = dna2;
            _timeout = timeout;
            _loggingEnabled = loggingEnabled;

            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            _logFileLocation = Path.Combine(exePath, "Logs");
            _accelerated = accelerated;
            _simulation = simulation;

            switch (chipId)
            {
                case ChipPosition.CHIP1:
                    _chipId = 0x01;
                    break;

                case ChipPosition.CHIP2:
                    _chipId = 0x02;
                    break;

                case ChipPosition.CHIP3:
                    _chipId = 0x03;
                    break;

                case ChipPosition.CHIP4:
                    _chipId = 0x04;
                    break;

                case ChipPosition.CHIP5:
                    _chipId = 0x05;
                    break;

                case ChipPosition.CHIP6:
                    _chipId = 0x06;
                    break;
            }
        }

        /// <summary>
        /// The logger task is not awaited, so Execute returns as soon as the run ends. The finally
        /// sets _runComplete even when DgOneChip throws, so the logger loop exits in both cases.
        /// </summary>
        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                //Clear data
                DGFluidicsController.DGFluidicsController.ClearRunMetrics();

                //Start a thread to save logging data:
                if (_loggingEnabled)
                    Task.Run(() => { StartLogging(); });

                try
                {
                    await Task.Run(() => { DgOneChip(_chipId); });
                }
                finally
                {
                    _runComplete = true;
                }
            }
        }

        /// <summary>
        /// Node containers are created anew on each call. Each required service is checked for
        /// null, so a missing one fails the step and names that service. In accelerated mode the
        /// master's generation time is set to 5 before the run.
        /// </summary>
        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);

            if (DGLocalController.DGLocalController == null) throw new StepFailedException(StepDescription, "DGLocalController service not available");
            if (DGLocalController.DGMaster == null) throw new StepFailedException(StepDescription, "DGMaster service not available");
            if (DGLocalController.Axis == null) throw new StepFailedException(StepDescription, "Axis service not available");

            if (DGFluidicsController.DGFluidicsController == null) throw new StepFailedException(StepDescription, "DGFluidicsController service not available");
            if (DGFluidicsController.DGOilTrimming == null) throw new StepFailedException(StepDescription, "DGOilTrimming service not available");

            if(_accelerated)
                Dna2DLib.Utils.CheckForApiError(DGLocalController.DGMaster.GenerationTime(5),StepDescription,"Setting generation time to 5secs");
        }

        /// <summary>
        /// Arms the master's finish event 12 and error event 1 from the local controller before
        /// RunDgChip is sent. If the error event comes first, or neither arrives within _timeout, a
        /// header and sensor row are logged and StepFailedException is thrown. If the finish event
        /// comes first, the run is marked complete.
        /// </summary>
        private void DgOneChip(byte chipId)
        {
            //Set up a callback and wait for it to return
            Event eventFinished = new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, 12);
            Event eventError = new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, 1);
            EventSet eventSet = new EventSet(eventFinished);
            eventSet.Add(eventError);

            //Wait for callback:
            eventSet.Activate(EventSet.WaitTypes.Any);

            //Generate droplets:
            Dna2DLib.Utils.CheckForApiError(DGLocalController.DGMaster.RunDgChip(_chipId), StepDescription, "Generating droplet in chip " + _chipId.ToString());

            bool success = eventSet.Wait(_timeout);
            if (success)
            {
                if (eventSet.EventsTriggered[0].EventId == eventError.EventId)
                {
                    //failed

                    Logger.Error("Sensor readings at error:" +
                      "\nCoarsePressure_PSI,CoarseVacuum_PSI,FineVacuum_PSI,OilTrimmingVacuum_PSI,AirFlow_sccm,AmbientPressure_PSI,AmbientTemperature_C,PlateTemperature_C,HeaterTemperature_C,DGHeadPos,DGHSHeadPos\n" +
                      DG_Utils.GetDGSensorsReadingsString(DGFluidicsController, DGLocalController, StepDescription));

                    throw new StepFailedException(StepDescription, "DG failed to finish");
                }
            }
            else
            {
                Logger.Error("Sensor readings at error:" +
                      "\nCoarsePressure_PSI,CoarseVacuum_PSI,FineVacuum_PSI,OilTrimmingVacuum_PSI,AirFlow_sccm,AmbientPressure_PSI,AmbientTemperature_C,PlateTemperature_C,HeaterTemperature_C,DGHeadPos,DGHSHeadPos\n" +
                      DG_Utils.GetDGSensorsReadingsString(DGFluidicsController, DGLocalController, StepDescription));
                throw new StepFailedException(StepDescription, "DG failed to finish - timeout error");
            }

            _runComplete = true;
        }

        /// <summary>
        /// Appends to a CSV named from the step description, chip id and the start time, and writes
        /// a header row. It then adds a timestamped sensor row every 500 ms until _runComplete is
        /// set. Each line is flushed, so rows written so far are on disk if the run stops. If a
        /// reading throws, the loop ends and the finally still closes the file.
        /// </summary>
        private void StartLogging()
        {
            //Log data:
            string filePath = Path.Combine(_logFileLocation,
                         StepDescription + "_" +
                        _chipId.ToString() + "_" +
                        System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".csv");

            StreamWriter writer = File.AppendText(filePath);
            try
            {
                string sensorData, timeStamp;

                Logger.Info("Logging DG {0} data to {1}", _chipId.ToString(), filePath);
                writer.WriteLine("DateTime,CoarsePressure_PSI,CoarseVacuum_PSI,FineVacuum_PSI,OilTrimmingVacuum_PSI,AirFlow_sccm,AmbientPressure_PSI,AmbientTemperature_C,PlateTemperature_C,HeaterTemperature_C,DGHeadPos,DGHSHeadPos");
                writer.Flush();

                timeStamp = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff");
                sensorData = "";

                while (!_runComplete)
                {
                    timeStamp = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff");
                    sensorData = string.Format("{0},{1}", timeStamp, DG_Utils.GetDGSensorsReadingsString(DGFluidicsController, DGLocalController, StepDescription));
                    writer.WriteLine(sensorData);
                    writer.Flush();
                    Thread.Sleep(500);
                }
            }
            finally
            {
                if (writer != null) writer.Dispose();
            }

        }
    }
}
