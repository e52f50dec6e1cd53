/*
 * Runs one fill of the DG oil reservoir from the bottle, with no check of the bottle first, as a
 * configurable step. The factory builds or XML-deserializes a prototype and attaches the shared
 * Dna2 to it. Instantiate copies the prototype's settings into a step. Execute checks the liquid
 * level sensor and fills only when it reads empty. To fill, it regulates vacuum, starts the oil
 * trimming PID and waits for fine vacuum. It then opens the bottle pressure valve until the sensor
 * reads full or the timeout ends. A background task can log sensor readings to a CSV file until
 * Execute sets the shared completion flag.
 */
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.DG
{
    /// <summary>
    /// Hands every prototype it creates or deserializes the same Dna2 it was built with.
    /// </summary>
    public class FillDGOilReservoir_NoBottleCheckStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return FillDGOilReservoir_NoBottleCheckStep.StepDescription; }
        }

        internal FillDGOilReservoir_NoBottleCheckStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new FillDGOilReservoir_NoBottleCheckStepPrototype(_dna2);
        }

        /// <summary>
        /// The XML holds only the public settings, not the Dna2 reference, so the factory
        /// reattaches it after deserializing; without that, Instantiate would pass a null Dna2 to
        /// the step.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var s = new XmlSerializer(typeof(FillDGOilReservoir_NoBottleCheckStepPrototype));
            var p = s.Deserialize(dataStream) as FillDGOilReservoir_NoBottleCheckStepPrototype;
            p.Dna2 = _dna2;
            return p;
        }

        /// <summary>
        /// Holds the editable, XML-serialized settings of one step; Simulation makes the built
        /// step's Execute do nothing.
        /// </summary>
        public class FillDGOilReservoir_NoBottleCheckStepPrototype : IStepPrototype
        {
            [NonSerialized] private Dna2 _dna2;

            [SimulationFlagAttribute]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Target Vacuum Value (psi)")]
            public float TargetVacuum { get; set; }

            [DisplayName("Enable Logging?")]
            public bool LoggingEnabled { get; set; }

            [DisplayName("Timeout (sec)")]
            public int Timeout { get; set; }

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            public override string ToString()
            {
                return FillDGOilReservoir_NoBottleCheckStep.StepDescription;
            }

            public FillDGOilReservoir_NoBottleCheckStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer builds the prototype through this constructor, so any setting missing
            /// from the XML keeps these defaults: a -4.0 psi target, no logging and a 300 s fill
            /// timeout.
            /// </summary>
            public FillDGOilReservoir_NoBottleCheckStepPrototype()
            {
                LoggingEnabled = false;
                TargetVacuum = -4.0f;
                Timeout = 300;
            }

            /// <summary>
            /// Each call builds a new step from the current settings; editing the prototype
            /// afterwards does not change steps already built.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new FillDGOilReservoir_NoBottleCheckStep(_dna2, TargetVacuum, LoggingEnabled, Timeout, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var s = new XmlSerializer(typeof(FillDGOilReservoir_NoBottleCheckStepPrototype));
                s.Serialize(dataStream, this);
            }
        }
    }

    public class FillDGOilReservoir_NoBottleCheckStep : IStep
    {
        public const string StepDescription = "DG - Fill Oil Reservoir-W/O Bottle Check";

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private Dna2 _dna2;

        /// <summary>
        /// Written by Execute and polled by the logging thread to end its loop; it is set when the
        /// non-simulation path ends, whether it finishes or throws.
        /// </summary>
        private bool _runComplete = false;

        private readonly float _targetVacuum;
        private readonly int _timeout;

        private bool _loggingEnabled;
        private readonly string _logFileLocation;
        private bool _simulation;

        /// <summary>
        /// Holds the latest liquid level sensor reading as a bool; any nonzero enum8 counts as
        /// full.
        /// </summary>
        private bool _isReservoirFull;
        private NodeContainer DGLocalController;
        private NodeContainer DGFluidicsController;

        /// <summary>
        /// Sensor logs go to a "Logs" folder beside the executing assembly.
        /// </summary>
        public FillDGOilReservoir_NoBottleCheckStep(Dna2 dna2, float targetVacuum, bool loggingEnabled, int timeout, bool simulation)
        {
            _dna2 = dna2;
            _targetVacuum = targetVacuum;
            _loggingEnabled = loggingEnabled;
            string dllLocation = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            _logFileLocation = System.IO.Path.Combine(dllLocation, "Logs");
            _timeout = timeout;
            _simulation = simulation;
        }

        /// <summary>
        /// The whole hardware sequence runs only outside simulation; in simulation the step
        /// completes at once.
        /// </summary>
        public async Task Execute()
        {
            if (!_simulation)
            {
                // Must run before the logging task starts, because StartLogging reads both node
                // containers.
                InitializeNodes();
                // The logging task is not awaited; it runs alongside the fill and stops only
                // through _runComplete.
                if(_loggingEnabled)
                    Task.Run(() => StartLogging());

                try
                {
                    // A fixed 30 s pause comes before the first level reading.
                    await Task.Delay(30 * 1000);
                    Response res = Utils.CheckForApiError(DGLocalController.DGLocalController.GetLiquidLevelSensor(), StepDescription, "Getting the liquid level sensor state");
                    // When the reservoir already reads full, every fill action below is skipped
                    // and the step succeeds.
                    _isReservoirFull = res.GetFirstAsValue().enum8 != 0;
                    if (!_isReservoirFull)
                    {
                        // The token cancels itself after 20 000 ms, so vacuum regulation gets at
                        // most 20 s.
                        CancellationTokenSource cts = new CancellationTokenSource(20000);
                        await DG_Utils.RegulateVacuum(cts.Token, DGFluidicsController.DGFluidicsController, _dna2);

                        // The target must be set before StartPid below, so the PID regulates
                        // toward the configured value (-4.0 psi by default).
                        Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.TargetVacuumValue(_targetVacuum), StepDescription, "Setting the target oil trimming pressure");
                    
                        Event FineVacuumGoodEvt = new Event(NodeIds.DGFluidicsController, ServiceTypes.DGOilTrimming, (byte)DGFluidicsControllerEvents.FINE_VACUUM_GOOD);
                        Event CoarseVacTimeOutEvt = new Event(NodeIds.DGFluidicsController, ServiceTypes.DGOilTrimming, (byte)DGFluidicsControllerEvents.COARSE_VACUUM_ERROR);
                        Event FineVacTimeOutEvt = new Event(NodeIds.DGFluidicsController, ServiceTypes.DGOilTrimming, (byte)DGFluidicsControllerEvents.FINE_VACUUM_ERROR);
                        // The set fires on whichever comes first: fine vacuum good or either the
                        // coarse or the fine vacuum error.
                        EventSet evtSet = new EventSet(FineVacuumGoodEvt);
                        evtSet.Add(CoarseVacTimeOutEvt);
                        evtSet.Add(FineVacTimeOutEvt);
                        evtSet.Activate(EventSet.WaitTypes.Any);
                        // The PID is started once the set listens, so a FINE_VACUUM_GOOD raised at
                        // once is caught.
                        Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.StartPid(), StepDescription, "Starting oil trimming PID");
                        // Waits at most 60 s; false means no event of the set arrived in that
                        // time.
                        bool eventReceived = evtSet.Wait(60 * 1000);
                        if (eventReceived)
                        {
                            // Only the first triggered event is judged; anything other than
                            // FINE_VACUUM_GOOD logs the sensor readings, stops the PID and coarse
                            // regulation, and fails the step.
                            if (evtSet.EventsTriggered[0].EventId != FineVacuumGoodEvt.EventId)
                            {
                                Logger.Error("Sensor readings at error:\nCoarsePressure_PSI,CoarseVacuum_PSI,FineVacuum_PSI,OilTrimmingVacuum_PSI,AirFlow_sccm,AmbientPressure_PSI,AmbientTemperature_C,PlateTemperature_C,HeaterTemperature_C,DGHeadPos,DGHSHeadPos\n" +
                                    DG_Utils.GetDGSensorsReadingsString(DGFluidicsController, DGLocalController, StepDescription));
                                Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.StopPid(), StepDescription, "Stopping oil trimming PID");
                                Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.StopCoarseRegulation(), StepDescription, "Stopping coarse vacuum regulation");
                                throw new StepFailedException(StepDescription, "Error on oil trimming step while waiting for FINE_VACUUM_GOOD event");
                            }
                        }
                        else
                        { 
                            //Timeout
                            Logger.Error("Sensor readings at error:\nCoarsePressure_PSI,CoarseVacuum_PSI,FineVacuum_PSI,OilTrimmingVacuum_PSI,AirFlow_sccm,AmbientPressure_PSI,AmbientTemperature_C,PlateTemperature_C,HeaterTemperature_C,DGHeadPos,DGHSHeadPos\n" + 
                                DG_Utils.GetDGSensorsReadingsString(DGFluidicsController, DGLocalController, StepDescription));
                            Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.StopPid(), StepDescription, "Stopping oil trimming PID");
                            Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.StopCoarseRegulation(), StepDescription, "Stopping coarse vacuum regulation");
                            throw new StepFailedException(StepDescription, "Oil trimming step timed out while waiting for FINE_VACUUM_GOOD event");
                        }

                        _isReservoirFull = false;
                        Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetOilBottlePressureValve((byte)OnOff_e.ON), StepDescription, "Setting DG oil bottle pressure valve to ON");

                        // Counts only the 0.5 s delays, not the time spent reading the sensor, so
                        // the real fill time can run longer than _timeout.
                        double timeElapsedSec = 0.0;
                        try
                        {
                            // Polls every 0.5 s until full or out of time; with the default 300 s
                            // timeout that is up to 600 polls, and timeElapsedSec reaches exactly
                            // 300.0 because 0.5 adds with no rounding error.
                            while (!_isReservoirFull && timeElapsedSec < _timeout)
                            {
                                await Task.Delay(500);
                                timeElapsedSec += 0.5;
                                res = Utils.CheckForApiError(DGLocalController.DGLocalController.GetLiquidLevelSensor(), StepDescription, "Getting the liquid level sensor state");
                                _isReservoirFull = res.GetFirstAsValue().enum8 != 0;
                            }
                        }
                        catch
                        {
                            // A failed reading closes the valve and stops the PID and coarse regulation,
                            // as the timeout below does, before the step fails.
                            Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetOilBottlePressureValve((byte)OnOff_e.OFF), StepDescription, "Setting DG oil bottle pressure valve to OFF");
                            Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.StopPid(), StepDescription, "Stopping oil trimming PID");
                            Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.StopCoarseRegulation(), StepDescription, "Stopping coarse vacuum regulation");
                            throw;
                        }

                        // The valve is closed on both outcomes, before the timeout is judged.
                        Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetOilBottlePressureValve((byte)OnOff_e.OFF), StepDescription, "Setting DG oil bottle pressure valve to OFF");

                        // The loop leaves with the count equal to the whole-number timeout, so
                        // equality picks out the timed-out case; a reservoir reported full on the
                        // last poll still passes.
                        if (!_isReservoirFull && timeElapsedSec == _timeout)
                        {
                            Logger.Error("Sensor readings at error:\nCoarsePressure_PSI,CoarseVacuum_PSI,FineVacuum_PSI,OilTrimmingVacuum_PSI,AirFlow_sccm,AmbientPressure_PSI,AmbientTemperature_C,PlateTemperature_C,HeaterTemperature_C,DGHeadPos,DGHSHeadPos\n" +
                                        DG_Utils.GetDGSensorsReadingsString(DGFluidicsController, DGLocalController, StepDescription));
                            Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.StopPid(), StepDescription, "Stopping oil trimming PID");
                            Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.StopCoarseRegulation(), StepDescription, "Stopping coarse vacuum regulation");
                            throw new StepFailedException(StepDescription, "Timeout occured when filling oil reservoir");
                        }

                        // On success the PID and coarse regulation are stopped as well, so no
                        // regulation stays running after the step.
                        Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.StopPid(), StepDescription, "Stopping oil trimming PID");
                        Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.StopCoarseRegulation(), StepDescription, "Stopping coarse vacuum regulation");
                    }
                }
                finally
                {
                    // Set in finally so that a failed or timed-out fill still ends the logging
                    // loop, which would otherwise poll forever.
                    _runComplete = true;
                }
            }
        }

        /// <summary>
        /// Looks up both controller nodes and fails the step before any hardware command unless all
        /// five services are present.
        /// </summary>
        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);

            if (DGLocalController.DGLocalController == null)
                throw new StepFailedException(StepDescription, "DGLocalController service not available");
            if (DGLocalController.DGMaster == null)
                throw new StepFailedException(StepDescription, "DGMaster service not available");
            if (DGLocalController.Axis == null)
                throw new StepFailedException(StepDescription, "Axis service not available");

            if (DGFluidicsController.DGFluidicsController == null)
                throw new StepFailedException(StepDescription, "DGFluidicsController service not available");
            if (DGFluidicsController.DGOilTrimming == null)
                throw new StepFailedException(StepDescription, "DGOilTrimming service not available");
        }

        /// <summary>
        /// Runs on a thread-pool thread and writes one CSV row of sensor readings every 500 ms
        /// until Execute sets _runComplete.
        /// </summary>
        private void StartLogging()
        {
            // The file name embeds the step description (its "/" made a "-", as a file name cannot
            // hold it) and a timestamp to the second, so each run gets its own file.
            string logFile = System.IO.Path.Combine(_logFileLocation, String.Format("{0}_{1}.csv", StepDescription.Replace('/', '-'), DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss")));
            using (StreamWriter fs = File.AppendText(logFile))
            {
                Logger.Info("Logging Fill Reservoir step data to {0}", logFile);
                // The header's columns after DateTime match the comma-separated fields returned by
                // GetDGSensorsReadingsString, which each row appends after its timestamp.
                fs.WriteLine("DateTime,CoarsePressure_PSI,CoarseVacuum_PSI,FineVacuum_PSI,OilTrimmingVacuum_PSI,AirFlow_sccm,AmbientPressure_PSI,AmbientTemperature_C,PlateTemperature_C,HeaterTemperature_C,DGHeadPos,DGHSHeadPos");
                fs.Flush();

                string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff");
                string line = "";
                while (!_runComplete)
                {
                    now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff");
                    line = string.Format("{0},{1}", now, DG_Utils.GetDGSensorsReadingsString(DGFluidicsController, DGLocalController, StepDescription));
                    fs.WriteLine(line);
                    // Each row is flushed at once, so the file keeps every row written before a
                    // crash or exception.
                    fs.Flush();
                    Thread.Sleep(500); //data log period in ms
                }
            }
        }
    }
}
