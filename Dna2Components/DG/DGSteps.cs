/*
 * Defines three DG workflow steps, each paired with a factory and a nested XML-serializable
 * prototype. A factory builds a prototype either new or from a stream, and after deserialization
 * it re-attaches the Dna2 handle because that handle is never serialized. The prototype's
 * Instantiate then passes its settings into the step. Each step's Execute does nothing when its
 * simulation flag is set; otherwise it first builds NodeContainers for the controller nodes it
 * uses. One step moves the stage by a computed distance, one polls and charts coarse pressure
 * against a threshold, and one primes oil, waiting for a completion event while optionally logging
 * sensors to CSV.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.DG
{
    /// <summary>
    /// Move the DG positioning stage so that the oil pass-through is under 
    /// the head.
    /// </summary>
    public class PositionOilPassthroughUnderHeadStep : IStep
    {
        /// <summary>
        /// Get a string description of this step.
        /// </summary>
        public const string StepDescription = "DG - Position oil pass-through under head";

        /// <summary>
        /// Create a new instance of the Move Oil Pass-Through Under Head Step.
        /// </summary>
        /// <param name="dna2"></param>
        /// <param name="simulation"></param>
        public PositionOilPassthroughUnderHeadStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Execute the step.
        /// </summary>
        /// <returns></returns>
        public async Task Execute()
        {
            // With the simulation flag set, Execute completes at once without touching any
            // controller node, so a simulated run issues no commands.
            if (!_simulation)
            {
                // Nodes are resolved on each run, so a missing DGMaster or Axis service fails the
                // step before any position query or move is sent.
                InitializeNodes();

                // The head position and the oil pass-through offset are both read from the DG
                // master in millimetres; each response's named parameter comes back as decimal and
                // is narrowed to float.
                Response response = Utils.CheckForApiError(DGLocalController.DGMaster.DGHeadPositionMilliMeters(), StepDescription, "getting the DG head position");
                float dgHeadPositionMilliMeters = (float)response.ParameterByNameAsDecimal("DGHeadPositionMilliMeters");

                response = Utils.CheckForApiError(DGLocalController.DGMaster.MotionOilPassthroughPositionOffsetMilliMeters(), StepDescription, "getting the oil pass-through position");
                float oilPassthroughOffsetInMilliMeters = (float)response.ParameterByNameAsDecimal("MotionOilPassthroughPositionOffsetMilliMeters");

                // The travel is head position minus pass-through offset, converted to microsteps;
                // for example a head at 12.5 mm and an offset of 2.0 mm give a 10.5 mm move before
                // conversion.
                uint distanceInMicrosteps = Motor.MotorUtils.MmToMicroSteps(Axes.VMax, dgHeadPositionMilliMeters - oilPassthroughOffsetInMilliMeters);
                // Direction comes only from the axis constant, so it does not depend on the sign
                // of the difference computed above.
                byte direction = Motor.MotorUtils.Direction(Axes.VMax);

                // The move is bounded by a 30000 timeout; any end event other than AxisSettled fails
                // the step.
                AxisEvents axisEvents = Motor.MotorUtils.MoveAxis(DGLocalController.NodeId, DGLocalController.Axis, direction, distanceInMicrosteps, 30000, StepDescription);
                if (axisEvents != AxisEvents.AxisSettled)
                {
                    // The end event is appended to the message so the failure shows which event
                    // stopped the move.
                    throw new StepFailedException(StepDescription, "positioning DG stage failed with event " + axisEvents);
                }
            }
        }
        
        /// <summary>
        /// Builds the container for the DG local controller node and checks that the two services
        /// this step uses, DGMaster and Axis, are present; either one missing throws
        /// StepFailedException.
        /// </summary>
        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
            if (DGLocalController.DGMaster == null)
            {
                throw new StepFailedException(StepDescription, "DG Master service is not available");
            }
            if (DGLocalController.Axis == null)
            {
                throw new StepFailedException(StepDescription, "DG Axis service is not avaialble");
            }            
        }

        private Dna2 _dna2;
        private bool _simulation;
        /// <summary>
        /// Set by InitializeNodes during Execute; null until then.
        /// </summary>
        private NodeContainer DGLocalController;
        private C1.Win.C1Chart.C1Chart test = new C1.Win.C1Chart.C1Chart();
    }

    /// <summary>
    /// Factory to create PositionOilPassthroughUnderheadSteps.
    /// </summary>
    public class PositionOilPassthroughUnderHeadStepFactory : IStepFactory 
    {
        /// <summary>
        /// Create a new PositionOilPassthroughUnderheadStepFactory.
        /// </summary>
        /// <param name="dna2"></param>
        internal PositionOilPassthroughUnderHeadStepFactory(Dna2 dna2)
        {
            // The Dna2 handle is shared by every prototype this factory creates or deserializes.
            _dna2 = dna2;
        }

        /// <summary>
        /// Get a string description of this step.
        /// </summary>
        public string Description
        {
            get
            {
                return "DG - Position oil pass-through under head";
            }
        }

        /// <summary>
        /// Create a new serializable PositionOilPassthroughUnderheadPrototype.
        /// </summary>
        /// <returns></returns>
        public IStepPrototype CreateNew()
        {
            return new PositionOilPassthroughUnderHeadStepPrototype(_dna2);
        }
        
        /// <summary>
        /// Create a PositionOilPassthroughUnderheadPrototype from a stream.
        /// </summary>
        /// <param name="dataStream"></param>
        /// <param name="fileServices"></param>
        /// <returns></returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // The serializer is built for the nested prototype type, the same type Serialize
            // writes, so files written by a prototype round-trip through this method.
            XmlSerializer serializer = new XmlSerializer(typeof(PositionOilPassthroughUnderHeadStepPrototype));
            PositionOilPassthroughUnderHeadStepPrototype step = serializer.Deserialize(dataStream) as PositionOilPassthroughUnderHeadStepPrototype;
            // XmlSerializer handles only public read/write members, so the Dna2 handle is not in
            // the stream and must be set here before Instantiate is called.
            step.Dna2 = _dna2;
            return step;
        }

        /// <summary>
        /// Serializable prototype of PositionOilPassthroughUnderHeadStep.
        /// </summary>
        public class PositionOilPassthroughUnderHeadStepPrototype : IStepPrototype
        {
            #region Constructors

            /// <summary>
            /// Create a new PositionOilPassthroughUnderHeadStepPrototype.
            /// </summary>
            public PositionOilPassthroughUnderHeadStepPrototype() { }

            /// <summary>
            /// Create a new PositionOilPassthroughUnderHeadStepPrototype.
            /// </summary>
            /// <param name="dna2"></param>
            public PositionOilPassthroughUnderHeadStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            #endregion

            #region Properties

            /// <summary>
            /// Write-only and internal, so XmlSerializer neither writes nor reads it; the factories
            /// use it to re-attach the handle.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value; } }

            /// <summary>
            /// Simulation is the only public setting, so it is all that gets saved for this step.
            /// </summary>
            [SimulationFlag]
            [DisplayName("Simulation")]            
            public bool Simulation { get; set; }
            
            #endregion

            #region Methods

            public override string ToString()
            {
                return PositionOilPassthroughUnderHeadStep.StepDescription;
            }

            /// <summary>
            /// The visitor is not used: this step declares no inputs or outputs and takes only the
            /// handle and the simulation flag.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                PositionOilPassthroughUnderHeadStep step = new PositionOilPassthroughUnderHeadStep(_dna2, Simulation);
                return step;
            }

            /// <summary>
            /// Writes this prototype's public settings; the factory's Deserialize reads them back
            /// with the same type.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PositionOilPassthroughUnderHeadStepPrototype));
                serializer.Serialize(dataStream, this);
            }

            #endregion
            
            /// <summary>
            /// XmlSerializer skips private fields anyway; this attribute matters only to runtime
            /// binary serialization.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
        }

        private Dna2 _dna2;
    }

    /// <summary>
    /// Chart the cordse pressure of the DG subsystem to ensure no pressure
    /// decay.
    /// </summary>
    public class ChartCoarsePressureStep : IStep
    {
        /// <summary>
        /// Get a string description of this step.
        /// </summary>
        public const string StepDescription = "DG - Chart coarse pressure step";

        /// <summary>
        /// Pause in milliseconds between pressure reads in the charting loop and between IsClosed
        /// checks in Execute; 100 ms gives at most about ten reads a second, fewer once the API
        /// call time is added.
        /// </summary>
        private const int DEFAULT_POLLING_CYCLE = 100;

        /// <summary>
        /// Create a new instance of the ChartCoarsePressureStep.
        /// </summary>
        /// <param name="dna2"></param>
        /// <param name="simulation"></param>
        /// <param name="delayLength"></param>
        /// <param name="threshold"></param>
        public ChartCoarsePressureStep(Dna2 dna2, bool simulation, uint delayLength, double threshold, bool maintainPressure, IInputSource<double> startingPressure, string chartTitle, string traceName)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _delayLength = delayLength;
            _threshold = threshold;
            _maintainPressure = maintainPressure;
            // Kept as a source rather than a value, so each Get() call reads whatever the linked
            // input holds at that moment.
            _startingPressure = startingPressure;
            _chartTitle = chartTitle;
            _traceName = traceName;
        }

        /// <summary>
        /// Execute the step.
        /// </summary>
        /// <returns></returns>
        public async Task Execute()
        {
            if (!_simulation)
            {
                // Only the fluidics node is resolved here, and unlike the other steps no service
                // presence check is made.
                InitializeNodes();

                // The starting pressure is read once here to size the chart, while the threshold
                // series below re-reads it on every sample.
                LineChartDialog chart = new LineChartDialog(_chartTitle, 800, 500, 0, _delayLength, 0, _startingPressure.Get() + 1);
                string thresholdTitle = "Threshold";
                // UpdateSeries later finds each series by these titles.
                chart.AddSeries(thresholdTitle, OxyPlot.OxyColors.Red);
                chart.AddSeries(_traceName, OxyPlot.OxyColors.Blue);

                // The charting task is awaited after the dialog closes, so an API error raised
                // inside it reaches the caller of Execute.
                Task charting = Task.Run(async () =>
                {
                    // The stopwatch starts when the task starts, and each sample is plotted at its
                    // elapsed seconds.
                    System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                    stopwatch.Start();

                    // Sampling stops when the chart is closed or the timeout passes; with a 30 s
                    // timeout and a 100 ms sleep that is at most about 300 samples.
                    while (!chart.IsClosed && stopwatch.Elapsed.TotalSeconds < _delayLength)
                    {
                        double stopwatchElapsedSeconds = stopwatch.Elapsed.TotalSeconds;

                        Response response = Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetCoarsePressure(), StepDescription, "getting the coarse pressure");
                        // The raw value from the named "value" parameter is converted by DG_Utils;
                        // _pressure holds the latest reading for the verdict and for
                        // GetEndingPressure.
                        _pressure = DG_Utils.RawToPressure(response.ParameterByNameAsDecimal("value"));

                        chart.UpdateStatus(_traceName + " = " + _pressure.ToString("F2"));

                        // Update the series for the plot.
                        chart.UpdateSeries(_traceName, new OxyPlot.DataPoint(stopwatchElapsedSeconds, _pressure));
                        // The threshold series is a flat line at the starting pressure minus the
                        // allowed change, for example 19 psi for a 20 psi start and a 1 psi
                        // threshold.
                        chart.UpdateSeries(thresholdTitle, new OxyPlot.DataPoint(stopwatchElapsedSeconds, _startingPressure.Get() - _threshold));

                        // This sleeps a thread-pool thread, not the dialog's thread, because the
                        // loop runs inside Task.Run.
                        System.Threading.Thread.Sleep(DEFAULT_POLLING_CYCLE);
                    }

                    // The verdict uses only the last reading. With MaintainPressure, a drop larger
                    // than the threshold fails: start 20, threshold 1, end 18.5 gives a drop of
                    // 1.5 and fails. Without it, the pressure must fall by at least the threshold,
                    // so an end of 19.5 (drop 0.5) fails. A drop exactly equal to the threshold
                    // passes in both modes. If no read happened, _pressure is still 0 and the drop
                    // equals the starting pressure.
                    if ((_maintainPressure && ((_startingPressure.Get() - _pressure) > _threshold)) ||
                        (!_maintainPressure && ((_startingPressure.Get() - _pressure) < _threshold)))
                    {
                        chart.UpdateStatus("Test Failed:  " + _traceName + " = " + _pressure.ToString("F2"));
                        _testResult = TestStatus.Failed;
                    }
                    else
                    {
                        chart.UpdateStatus("Test Passed:  " + _traceName + " = " + _pressure.ToString("F2"));
                        _testResult = TestStatus.Passed;
                        // Only a pass closes the chart by itself; after a failure the dialog stays
                        // open showing the failed status until it is closed by hand.
                        chart.AutoClose();
                    }
                });
                chart.ShowDialog();

                // Waits without blocking until the dialog reports closed, so the charting task is
                // awaited only after the display has ended.
                while (!chart.IsClosed)
                {
                    await Task.Delay(DEFAULT_POLLING_CYCLE);
                }

                await charting;
                // _testResult is read only after the task has completed, so the verdict set inside
                // it is visible here; a pass returns normally and a failure becomes a
                // StepFailedException.
                if (_testResult == TestStatus.Failed)
                {
                    throw new StepFailedException(StepDescription, "pressure test failed with " + _traceName + " = " + _pressure.ToString("F2"));
                }

            }
        }

        /// <summary>
        /// Bound as a delegate in the prototype's Instantiate for the Ending Pressure output; it
        /// yields the last pressure read, or 0 if none was read, as in simulation.
        /// </summary>
        public double GetEndingPressure()
        {
            return _pressure;
        }
        
        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);           
        }

        protected Dna2 _dna2;
        private readonly bool _simulation;
        private readonly uint _delayLength;
        private readonly double _threshold;
        private readonly bool _maintainPressure;
        private readonly IInputSource<double> _startingPressure;
        private readonly string _chartTitle;
        private readonly string _traceName;
        private NodeContainer DGFluidicsController;
        private TestStatus _testResult;
        private double _pressure = 0;
    }

    /// <summary>
    /// Factory to create ChartCoarsePressureSteps.
    /// </summary>
    public class PressureDecayChartStepFactory : IStepFactory
    {
        /// <summary>
        /// Create a new PressureDecayChartStepFactory.
        /// </summary>
        /// <param name="dna2"></param>
        internal PressureDecayChartStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;            
        }

        /// <summary>
        /// Get a string description of this step.
        /// </summary>
        public string Description { get { return "DG - Chart coarse pressure step"; } }

        /// <summary>
        /// Create a new serializable PressureDecayChartStepPrototype.
        /// </summary>
        /// <returns></returns>
        public IStepPrototype CreateNew()
        {
            return new PressureDecayChartStepPrototype(_dna2);
        }

        /// <summary>
        /// Create a PressureDecayChartStepPrototype from a stream.
        /// </summary>
        /// <param name="dataStream"></param>
        /// <param name="fileServices"></param>
        /// <returns></returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(PressureDecayChartStepPrototype));
            PressureDecayChartStepPrototype step = serializer.Deserialize(dataStream) as PressureDecayChartStepPrototype;
            // Re-attaches the handle, which is not part of the XML.
            step.Dna2 = _dna2;
            return step;
        }

        /// <summary>
        /// Serializable prototype of ChartCoarsePressureStep.
        /// </summary>
        public class PressureDecayChartStepPrototype : IStepPrototype
        {
            #region Constructors

            /// <summary>
            /// Create a new PressureDecayChartStepPrototype.
            /// </summary>
            public PressureDecayChartStepPrototype() { }

            /// <summary>
            /// Create a new PressureDecayChartStepPrototype.
            /// </summary>
            /// <param name="dna2"></param>
            public PressureDecayChartStepPrototype(Dna2 dna2) : this()
            {
                // These defaults apply only through this constructor, which CreateNew uses; the
                // parameterless one used by XmlSerializer sets none, so a saved file lacking an
                // element gets the type default, such as 0 or false.
                _dna2 = dna2;
                Timeout = 30;
                PressureChange = 1;
                MaintainPressure = true;
                ChartTitle = "Chart Title";
                TraceName = "Trace Name";
            }

            #endregion

            #region Properties

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            /// <summary>
            /// In seconds; becomes the step's sampling duration and chart length.
            /// </summary>
            [DisplayName("Timeout (sec)")]
            public uint Timeout { get; set; }

            /// <summary>
            /// Passed as the step's threshold: the largest allowed drop in maintain mode, and the
            /// smallest required drop otherwise.
            /// </summary>
            [DisplayName("Change in Pressure (psi)")]
            public double PressureChange { get; set; }

            /// <summary>
            /// True means the pressure must hold; false means it must fall by at least
            /// PressureChange.
            /// </summary>
            [DisplayName("Maintaing Pressure? (True/False")]
            public bool MaintainPressure { get; set; }

            [DisplayName("Chart Title")]
            public string ChartTitle { get; set; }

            [DisplayName("Trace Name")]
            public string TraceName { get; set; }
            #endregion

            #region Methods

            public override string ToString()
            {
                return ChartCoarsePressureStep.StepDescription;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The starting pressure is declared as an input supplied through the visitor, so
                // the step gets its value at run time rather than from the saved settings.
                ChartCoarsePressureStep step = new ChartCoarsePressureStep(_dna2, Simulation, Timeout, PressureChange, MaintainPressure, visitor.DeclareDoubleInput("Starting Pressure (psi)"), ChartTitle, TraceName);
                // The output is bound to this instance's getter, so it reports the pressure read
                // by this particular step object.
                visitor.DeclareDoubleOutput(step.GetEndingPressure, "Ending Pressure (psi)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PressureDecayChartStepPrototype));
                serializer.Serialize(dataStream, this);
            }

            #endregion           

            [NonSerialized]
            private Dna2 _dna2;
        }

        private Dna2 _dna2;
    }

    public class PrimeDgOilStep : IStep
    {
        public const string StepDescription = "DG - Prime oil";
        /// <summary>
        /// Class logger used for the timeout sensor dump and the log-file notice.
        /// </summary>
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        public PrimeDgOilStep(Dna2 dna2, bool simulation, uint timeout, bool loggingEnabled)
        {
            _dna2 = dna2;
            // CSV logs go to a Logs folder beside the executing assembly; File.AppendText does not
            // create folders, so that folder has to exist when logging is enabled.
            string currentDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            _logFileLocation = Path.Combine(currentDirectory, "Logs");
            _simulation = simulation;
            _timeout = timeout;
            _loggingEnabled = loggingEnabled;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                // The logging task is started and not awaited; it runs until _runComplete becomes
                // true.
                if (_loggingEnabled)
                {
                    Task loggingTask = Task.Run(StartLogging);
                }

                Task primeDgOil = Task.Run(PrimeOil);
                // The finally sets the shared flag even when PrimeOil throws, as on timeout, so
                // the logging loop ends whatever the outcome of the await.
                try
                {
                    await primeDgOil;
                }
                finally
                {
                    _runComplete = true;
                }
            }
        }

        /// <summary>
        /// Checks all five services that the prime and the sensor dump use, and fails the step
        /// before the prime command is sent if any one is absent.
        /// </summary>
        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);

            if(DGLocalController.DGLocalController == null)
                throw new StepFailedException(StepDescription, "DGLocalController service not available");
            if (DGLocalController.DGMaster == null)
                throw new StepFailedException(StepDescription, "DGMaster service not available");
            if (DGLocalController.Axis == null)
                throw new StepFailedException(StepDescription, "Axis service not available");
            if(DGFluidicsController.DGFluidicsController == null)
                throw new StepFailedException(StepDescription, "DGFluidicsController service not available");
            if(DGFluidicsController.DGOilTrimming == null)
                throw new StepFailedException(StepDescription, "DGOilTrimming service not available");
        }

        private void PrimeOil() {

            // Completion is detected only by the oil-flush-done event of the DG master; the
            // PrimeOil call returning without error does not mean priming has finished.
            Event primeDgOilCompleteEvent = new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, (byte)DGMasterEvents.OIL_FLUSH_DONE_EVENT);
            // An Any-mode wait over a set holding one event, so the single OIL_FLUSH_DONE_EVENT is
            // enough to signal it.
            EventSet eventSet = new EventSet(primeDgOilCompleteEvent);
            eventSet.Activate(EventSet.WaitTypes.Any);

            // Sent once the set listens, so an oil-flush-done event raised at once is caught.
            Utils.CheckForApiError(DGLocalController.DGMaster.PrimeOil(), StepDescription, "Priming the DG oil");

            // _timeout is in milliseconds, matching the prototype's label; the default of 120000
            // allows two minutes.
            bool signaled = eventSet.Wait(_timeout);
            if (!signaled)
            {
                // Before failing, one row of sensor readings is logged under a header naming the
                // same columns as the CSV log, minus the timestamp.
                Logger.Error("Sensor readings at error:\nCoarsePressure_PSI,CoarseVacuum_PSI,FineVacuum_PSI,OilTrimmingVacuum_PSI,AirFlow_sccm,AmbientPressure_PSI,AmbientTemperature_C,PlateTemperature_C,HeaterTemperature_C,DGHeadPos,DGHSHeadPos\n" + 
                    DG_Utils.GetDGSensorsReadingsString(DGFluidicsController, DGLocalController, StepDescription));
                throw new StepFailedException(StepDescription, "DG Prime Oil failed to finish - timeout error");
            }
            // Set here on success; Execute's finally sets it again in every case.
            _runComplete = true;
        }

        private void StartLogging()
        {
            // The file name combines the step description with the start time to the second, so
            // runs in different seconds get separate files, and a second run within the same
            // second appends to the same file.
            string filePath = Path.Combine(_logFileLocation, string.Format("{0}_{1}.csv", StepDescription, DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss")));
            // Opened outside the try, so if opening fails there is nothing to dispose and the
            // exception ends the logging task.
            StreamWriter logFile = File.AppendText(filePath);

            try
            {

                Logger.Info("Logging Prime DG Oil step data to {0}", filePath);
                // The header is flushed at once so the file shows its columns even if the run
                // stops early.
                logFile.WriteLine("DateTime,CoarsePressure_PSI,CoarseVacuum_PSI,FineVacuum_PSI,OilTrimmingVacuum_PSI,AirFlow_sccm,AmbientPressure_PSI,AmbientTemperature_C,PlateTemperature_C,HeaterTemperature_C,DGHeadPos,DGHSHeadPos");
                logFile.Flush();

                string dateTimeString = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff");
                string line = "";
                // Checks the flag set by PrimeOil or Execute; a row is taken about every 500 ms
                // plus the time of the sensor read, and each row is flushed so the file stays
                // current during a long prime.
                while (!_runComplete)
                {
                    dateTimeString = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff");
                    line = string.Format("{0},{1}", dateTimeString, DG_Utils.GetDGSensorsReadingsString(DGFluidicsController, DGLocalController, StepDescription));
                    logFile.WriteLine(line);
                    logFile.Flush();
                    System.Threading.Thread.Sleep(500);
                }
            }
            finally
            {
                logFile?.Dispose();
            }
        }

        private Dna2 _dna2;
        private bool _simulation;
        private uint _timeout;
        private NodeContainer DGLocalController;
        private NodeContainer DGFluidicsController;
        /// <summary>
        /// Written by the prime path and read by the logging loop to know when to stop.
        /// </summary>
        bool _runComplete = false;
        private bool _loggingEnabled;
        private readonly string _logFileLocation;
    }

    public class PrimeDgOilStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get
            {
                return "DG - Prime oil";
            }
        }

        internal PrimeDgOilStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new PrimeDgOilStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(PrimeDgOilStepPrototype));
            PrimeDgOilStepPrototype dgPrime = serializer.Deserialize(dataStream) as PrimeDgOilStepPrototype;
            // Re-attaches the handle, which XmlSerializer does not write or read.
            dgPrime.Dna2 = _dna2;
            return dgPrime;
        }

        public class PrimeDgOilStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Enable Logging?")]
            public bool LoggingEnabled { get; set; }

            [DisplayName("Timeout (msec)")]
            public uint Timeout { get; set; }

            public override string ToString()
            {
                return PrimeDgOilStep.StepDescription;
            }

            public PrimeDgOilStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// The parameterless constructor sets the defaults, so XmlSerializer starts with
            /// logging off and a 120000 ms timeout, and keeps those values for any element absent
            /// from the file; the Dna2 constructor chains here and gets them too.
            /// </summary>
            public PrimeDgOilStepPrototype()
            {
                LoggingEnabled = false;
                Timeout = 120000;
            }

            /// <summary>
            /// Passes the settings straight to the step; nothing is declared with the visitor.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                PrimeDgOilStep step = new PrimeDgOilStep(_dna2, Simulation, Timeout, LoggingEnabled);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PrimeDgOilStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
