/*
 * Measures the weight the DR stage puts on the Z axis load cell. It reads the volts-per-pound
 * scale and the kill switch threshold, moves X to a load position and moves Z by the stage height,
 * then turns load cell volts into pounds. With ShowGraph, a background loop recomputes the weight
 * while a chart dialog plots it against the threshold and a kill switch event is watched. Without
 * ShowGraph, it averages ten readings instead. Z is then moved back by the same distance. The
 * factory and prototype build the step, take the zero-pound voltage as an input and expose the
 * weight as an output.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using StepInterfaces;
using System.ComponentModel;
using System.Xml.Serialization;
using StepInterfaces.Attributes;
using System.Diagnostics;
using Dna2Components.DR;
using Dna2DLib;
using OxyPlot;

namespace Dna2Components.DR
{
    public class GetFootAndStageWeightStep : IStep
    {
        private readonly Dna2 _dna2;
        private readonly IInputSource<Double> _zeroLbsVolts;
        private readonly int _stageHeight;
        private readonly bool _showGraph;

        private readonly bool _simulation;
        /// <summary>
        /// Last raw load cell reading in volts, or the ten-reading average when there is no graph;
        /// shown in the chart status text.
        /// </summary>
        private double _loadCellVolts;
        /// <summary>
        /// Scale read from the stage service and used as the divisor in every volts-to-pounds
        /// conversion.
        /// </summary>
        private double _voltsPerLb;
        /// <summary>
        /// Result in pounds returned by GetFootAndStageWeight; in graph mode MonitorLoadCell writes
        /// it on another thread.
        /// </summary>
        private double _loadCellWeight;
        /// <summary>
        /// Kill switch threshold in pounds, plotted as the red series.
        /// </summary>
        private double _zAxisThreshold;
        /// <summary>
        /// Shared with the background tasks; any value other than Running ends MonitorLoadCell and
        /// the chart update loop.
        /// </summary>
        private TestStatus _testStatus;

        private NodeContainer DRXAxis;
        private NodeContainer DRZAxis;
        private NodeContainer DRMaster;


        public const string StepDescription = "DR - Get foot and stage weight";

        /// <summary>
        /// X travel in microsteps, in the out-of-flag direction, to reach the load position.
        /// </summary>
        private const uint XLoadPositionMicrosteps = 500;
        private const uint MoveTimeoutMs = 10000;
        /// <summary>
        /// How long the kill switch watcher waits for a trigger: 600000 ms, which is ten minutes.
        /// </summary>
        private const uint KillSwitchTimeoutMs = 600000;

        public GetFootAndStageWeightStep(Dna2 dna2, IInputSource<Double> zeroLbsVolt, int stageHeight, bool showGraph, bool simulation)
        {
            _dna2 = dna2;
            _zeroLbsVolts = zeroLbsVolt;
            _stageHeight = stageHeight;
            _showGraph = showGraph;
            _simulation = simulation;
        }

        /// <summary>
        /// In simulation mode it does nothing, so the output keeps whatever weight was last
        /// computed (0 on a new instance).
        /// </summary>
        public async Task Execute()
        {
            if (!_simulation)
            {
                // Instantiate step. Get foot and stage weight.
                SetUp();
                // Must be Running before the monitor task starts, or MonitorLoadCell would exit at
                // once.
                _testStatus = TestStatus.Running;
                try
                {

                //Get volts per lb from load cell
                var res = Utils.CheckForApiError(DRMaster.DRStageService.LoadcellVoltsPerPound(),
                        StepDescription, "getting the DR loadcell volts/lb", "");
                // Read before the threshold and all weight conversions, since each one divides by
                // it.
                _voltsPerLb = res.ParameterByNameAsDecimal("LoadcellVoltsPerPound");

                //Get kill switch threshold from the DR Z axis
                res = Utils.CheckForApiError(DRZAxis.AdcBasedMotionService.ReadKillSwitchValue(),
                         StepDescription, "getting wiper value", "");
                // The kill switch read puts its own CommandStatus byte in the response, which is
                // checked here on top of CheckForApiError.
                CommandStatus_e status = (CommandStatus_e)res.ParameterByNameAsValue("CommandStatus").uint8;

                if (status != CommandStatus_e.OK)
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Failed to ReadKillSwitchValue!");

                var value = res.ParameterByNameAsValue("Value").uint16;
                // Converts the raw ADC count to volts and then to pounds, so the threshold and the
                // weight share one unit on the chart.
                _zAxisThreshold = Utils.CountsToVolts(value) / _voltsPerLb;

                // Runs MonitorLoadCell on the thread pool until _testStatus leaves Running; in
                // graph mode it is the only code that writes _loadCellWeight.
                if (_showGraph)
                    Task.Run(async () => { MonitorLoadCell(); });

                //Initialize the chart
                LineChartDialog chart = new LineChartDialog("Loadcell Weight", 1000, 500, 0, 0, 0, 15);

                //Add the various series constituent to the chart
                string thresholdSeries = "Kill Switch Threshold";
                chart.AddSeries(thresholdSeries, OxyColors.Red);

                string weightSeries = "Current Weight";
                chart.AddSeries(weightSeries, OxyColors.Green);

                //Move to load position
                res = Utils.CheckForApiError(DRMaster.DRStageService.XDirOutOfFlag(),
                    StepDescription, "getting XDirOutOfFlag", "");
                // The stage service reports which way moves away from the home flag; X goes that
                // way by XLoadPositionMicrosteps.
                Direction_e XDirOutOfFlag = (Direction_e)res.ParameterByNameAsDecimal("XDirOutOfFlag");

                var events = new EventSet(new Event(DRXAxis.NodeId, ServiceTypes.Axis, (byte)Axis.EventIds.Position_Done));
                // The event set is armed before Position is sent so that a fast Position_Done is
                // not missed; a missed event within MoveTimeoutMs throws.
                events.Activate(EventSet.WaitTypes.AND);
                DRXAxis.Axis.Position(XDirOutOfFlag, XLoadPositionMicrosteps);
                var eventOccurred = events.Wait(MoveTimeoutMs);
                if (!eventOccurred)
                    throw new System.SystemException("Timeout while waiting for " + events.ToString());

                //Move down
                res = Utils.CheckForApiError(DRMaster.DRStageService.ZDirOutOfFlag(),
                        StepDescription, "getting ZDirOutOfFlag", "");
                Direction_e ZDirOutOfFlag = (Direction_e)res.ParameterByNameAsDecimal("ZDirOutOfFlag");

                // The opposite of the out-of-flag direction, used later to move Z back by the same
                // _stageHeight.
                Direction_e ZDirIntoFlag;
                if (ZDirOutOfFlag == Direction_e.MoveDirPositive)
                    ZDirIntoFlag = Direction_e.MoveDirNegative;
                else
                    ZDirIntoFlag = Direction_e.MoveDirPositive;

                events = new EventSet(new Event(DRZAxis.NodeId, ServiceTypes.Axis, (byte)Axis.EventIds.Position_Done));
                events.Activate(EventSet.WaitTypes.AND);
                // Moves Z away from its flag by the prototype's stage height in microsteps.
                DRZAxis.Axis.Position(ZDirOutOfFlag, (uint)_stageHeight);
                eventOccurred = events.Wait(MoveTimeoutMs);
                if (!eventOccurred)
                    throw new System.SystemException("Timeout while waiting for " + events.ToString());

                // Waits one second after the move completes before any load cell reading is taken.
                System.Threading.Thread.Sleep(1000);

                if (_showGraph)
                {
                    //Get current load cell voltage
                    res = Utils.CheckForApiError(DRZAxis.AdcBasedMotionService.ReadLoadCellValue(),
                        StepDescription, "getting load cell voltage", "");
                    _loadCellVolts = res.ParameterByNameAsDecimal("Volts");

                    var monitorLoadCell = Task.Run(async () =>
                    {
                        Stopwatch timer = new Stopwatch();
                        timer.Start();

                        // Redraws every 100 ms until the chart is closed or the status becomes
                        // Complete or Abort.
                        while (!chart.IsClosed && _testStatus == TestStatus.Running)
                        {
                            double time = timer.Elapsed.TotalSeconds;
                            chart.UpdateStatus("Current weight = " + _loadCellWeight + " volts = " + _loadCellVolts);
                            chart.UpdateSeries(thresholdSeries, new DataPoint(time, _zAxisThreshold));
                            chart.UpdateSeries(weightSeries, new DataPoint(time, _loadCellWeight));
                            await Task.Delay(100);
                        }
                    });

                    var monitorKs = Task.Run(async () => 
                    {
                        EventSet ksEvents = new EventSet(
                        new Event(DRZAxis.NodeId, ServiceTypes.AdcBasedMotion,
                             (Byte)AdcBasedMotion.EventIds.KillSwitchTriggered));

                        ksEvents.Activate(EventSet.WaitTypes.OR);
                        // Waits for the kill switch for up to ten minutes; on a trigger it sets
                        // Abort, which stops both loops, and warns the user.
                        var eventOccurredKs = ksEvents.Wait(KillSwitchTimeoutMs);
                        if (eventOccurredKs)
                        {
                            _testStatus = TestStatus.Abort;
                            System.Windows.Forms.MessageBox.Show("Kill switch triggered!!!", "Kill Switch",
                                System.Windows.Forms.MessageBoxButtons.OK);
                        }
                    });

                    // ShowDialog blocks until the user closes the chart; setting Complete
                    // afterwards stops MonitorLoadCell and the redraw loop.
                    chart.ShowDialog();
                    _testStatus = TestStatus.Complete;

                    while (!chart.IsClosed)
                        await Task.Delay(100);
                }
                else
                {
                    //Get weight
                    _loadCellVolts = 0;
                    // Ten readings 500 ms apart, so this path takes about five seconds.
                    for (int i = 0; i < 10; i++)
                    {
                        //Get Load cell voltage
                        res = Utils.CheckForApiError(DRZAxis.AdcBasedMotionService.ReadLoadCellValue(),
                            StepDescription, "reading the DR Z axis kill switch value", "");
                        _loadCellVolts = _loadCellVolts + res.ParameterByNameAsDecimal("Volts");
                        System.Threading.Thread.Sleep(500);
                    }
                    _loadCellVolts = _loadCellVolts / 10;
                    // Example: an average of 2.5 V, a zero-pound voltage of 0.5 V and 0.1 V/lb
                    // give (2.5 - 0.5) / 0.1 = 20 lb.
                    _loadCellWeight = (_loadCellVolts - _zeroLbsVolts.Get()) / _voltsPerLb;
                }

                //Move to up position
                DRZAxis.Axis.Position(ZDirIntoFlag, (uint)_stageHeight);
                eventOccurred = events.Wait(MoveTimeoutMs);
                if (!eventOccurred)
                    throw new System.SystemException("Timeout while waiting for " + events.ToString());

                System.Threading.Thread.Sleep(1000);
                }
                catch
                {
                    // Setting Abort on any failure stops the background loops before the exception
                    // is rethrown.
                    _testStatus = TestStatus.Abort;
                    throw;
                }
            }
        }

	    /// <summary>
	    /// Registered as the step's output delegate, so it is read after Execute has run.
	    /// </summary>
	    public double GetFootAndStageWeight()
        {
            return _loadCellWeight;
        }

        /// <summary>
        /// Polls about every 10 ms, using the zero-pound input each time; any read error ends the
        /// loop with an exception.
        /// </summary>
        private void MonitorLoadCell()
        {
            while (_testStatus == TestStatus.Running)
            {
                //Get Load cell voltage
                var resp = Utils.CheckForApiError(DRZAxis.AdcBasedMotionService.ReadLoadCellValue(),
                    StepDescription, "getting load cell voltage", "");
                _loadCellVolts = resp.ParameterByNameAsDecimal("Volts");

                _loadCellWeight = (_loadCellVolts - _zeroLbsVolts.Get()) / _voltsPerLb;

                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Clears the last voltage, then resolves the nodes, which throws if a needed service is
        /// missing.
        /// </summary>
        private void SetUp()
        {
            _loadCellVolts = 0;
            InitializeNodes();
        }

        private void InitializeNodes()
        { 
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
            DRZAxis = new NodeContainer(_dna2, NodeIds.DRZAxis);
            DRXAxis = new NodeContainer(_dna2, NodeIds.DRXAxis);

            if (DRMaster.DRStageService == null)
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "DRStageService service not available");
            if (DRZAxis.AdcBasedMotionService == null)
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "AdcBasedMotionService service not available");
            if (DRZAxis.Axis == null)
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Axis service not available");
            if (DRXAxis.Axis == null)
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Axis service not available");
        }
    }

    public class GetFootAndStageWeightStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            // Returns the same text as GetFootAndStageWeightStep.StepDescription.
            get { return "DR - Get foot and stage weight"; }
        }

        internal GetFootAndStageWeightStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new GetFootAndStageWeightStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(GetFootAndStageWeightStepPrototype));
            var step = serializer.Deserialize(dataStream) as GetFootAndStageWeightStepPrototype;
            // The instrument is not part of the XML, so it is attached again after
            // deserialization.
            step.Dna2 = _dna2;
            return step;
        }

        public class GetFootAndStageWeightStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Stage height (micro-steps)")]
            public int StageHeight { get; set; }

            [DisplayName("Show Graph")]
            public bool ShowGraph { get; set; }

            public override string ToString()
            {
                return GetFootAndStageWeightStep.StepDescription;
            }

            /// <summary>
            /// Defaults are set only here; the parameterless constructor used by XmlSerializer
            /// leaves StageHeight at 0 and ShowGraph false unless the XML gives them.
            /// </summary>
            public GetFootAndStageWeightStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
                StageHeight = 5000;
                ShowGraph = true;
            }

            public GetFootAndStageWeightStepPrototype() 
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The "Voltage at 0 lbs" input is read through Get() each time a weight is
                // computed.
                var step = new GetFootAndStageWeightStep(_dna2, visitor.DeclareDoubleInput("Voltage at 0 lbs"), StageHeight, ShowGraph, Simulation);
                visitor.DeclareDoubleOutput(step.GetFootAndStageWeight, "Foot and stage weight (Lb)");

                return step;
            }

            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(GetFootAndStageWeightStepPrototype));
                serializer.Serialize(dataStream, this);
            }

        }
    }
}
