/*
 * Runs a load cell test on the DR stage: it reads the calibration, drives the X and Z axes out to
 * a test position, plots live load cell weight against the kill switch threshold in a modal chart,
 * then drives Z back. Three background loops share the `_testStatus` field with `Execute`: a load
 * cell poller, a chart updater and a kill switch watcher. The poller and chart updater stop as
 * soon as the status leaves InProgress. The factory and its nested prototype create, save and
 * restore the step's settings as XML and turn them into runnable steps.
 */
using System;
using System.Threading.Tasks;
using C1.Win.C1Chart;
using Dna2CSharp;
using Dna2DLib;
using OxyPlot;
using StepInterfaces;
using StepInterfaces.Attributes;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Dna2Components.TC {
    public class LoadCellWithZFootLiftTestStep : IStep {
        #region Locals
        /// <summary>
        /// Serves as the factory description, the prototype's ToString text and the context passed
        /// with every API error check.
        /// </summary>
        public const string StepDescription = "DR - Loadcell with foot lift test";
        private readonly Dna2 _dna2;
        /// <summary>
        /// Distance of the Z move in micro-steps, applied once outward and once back in the
        /// opposite direction.
        /// </summary>
        private readonly int _stageHeight;
        private double _voltsPerLb;
        private double _loadCellWeight;
        private readonly double _stageThreshold;
        /// <summary>
        /// Kill switch threshold in pounds, derived from the Z axis wiper reading in Execute and
        /// drawn as the red chart series.
        /// </summary>
        private double _zAxisThreshold;
        private double _loadCellVolts = 0;
        private readonly bool _simulation;
        private bool _done;
        /// <summary>
        /// Written by Execute and by the kill switch task, and read by the polling and plotting
        /// loops on other threads.
        /// </summary>
        private TestStatus _testStatus;
        /// <summary>
        /// Null until InitializeNodes runs, which happens only when not in simulation.
        /// </summary>
        private NodeContainer DRXAxis;
        private NodeContainer DRZAxis;
        private NodeContainer DRMaster;

        #endregion

        #region Constructors
        public LoadCellWithZFootLiftTestStep(Dna2 dna2, int stageHeight, bool simulation) {
            _dna2 = dna2;
            _stageHeight = stageHeight;
            _simulation = simulation;
        }
        #endregion

        /// <summary>
        /// Completes at once in simulation. Otherwise it fails by exception on any API error or on
        /// a 10 second settle timeout for any of the three moves.
        /// </summary>
        public async Task Execute() {
            _done = false;
            Response res;

            if (!_simulation) {
                InitializeNodes();
                // Must be InProgress before the background loops start, because the monitor and plot
                // loops run only while the status stays InProgress.
                _testStatus = TestStatus.InProgress;

                //Read loadcell volts per pound
                res = Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.LoadcellVoltsPerPound(), StepDescription, "getting the DR loadcell volts/lb");
                // Every later volts-to-pounds conversion divides by this value. A zero gives
                // infinity or NaN rather than an exception.
                _voltsPerLb = res.ParameterByNameAsDecimal("LoadcellVoltsPerPound");

                //Read load cell
                res = Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(), StepDescription, "getting load cell voltage");
                // An initial reading, so the status line has a volts value before the poller's
                // first pass.
                _loadCellVolts = res.ParameterByNameAsDecimal("Volts");

                //Read wiper
                res = Utils.CheckForApiError(DRZAxis.DRZAxis.ReadWiperValue(), StepDescription, "getting wiper value");
                int Value = (int)res.ParameterByNameAsDecimal("Value");
                // The wiper counts become volts, and dividing by volts per pound gives pounds. For
                // example, 2.0 V at 0.1 V/lb gives a 20 lb threshold.
                _zAxisThreshold = (Utils.CountsToVolts((ushort)Value)) / _voltsPerLb; 

                // Polls the load cell about every 10 ms until the status leaves InProgress, which
                // happens on Pass after the dialog closes or on Abort from the kill switch. It is
                // awaited once the stage is back, so a failed read fails the step.
                Task monitor = Task.Run(MonitorLoadCell);

                // The chart is created before the moves so that each timeout path can dispose it
                // before throwing.
                var chart = new LineChartDialog("Loadcell Weight", 1000, 500, 0, 0, 0, 35);
                var thresholdSeries = "Kill Switch Threshold";
                chart.AddSeries(thresholdSeries, OxyColors.Red);
                var weightSeries = "Current Weight";
                chart.AddSeries(weightSeries, OxyColors.Green);

                #region Move stage to optimal location
                //-------------- Motion Command + Wait for moves to finish ---------------//
                int XDirOutOfFlag;
                int ZDirOutOfFlag;
                EventSet eventSet;
                bool res1;

                res = Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.XDirOutOfFlag(), StepDescription, "getting XDirOutOfFlag");
                XDirOutOfFlag = (int)res.ParameterByNameAsDecimal("XDirOutOfFlag");
                // Activating the settled event before issuing the move means the wait cannot miss
                // a settle that arrives quickly.
                eventSet = new EventSet(new Event(DRXAxis.NodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisSettled));
                eventSet.Activate(EventSet.WaitTypes.All);
                // Moves X by 500 in the direction the stage reports as out of the flag.
                DRXAxis.Axis.Position((byte)XDirOutOfFlag, 500);
                res1 = eventSet.Wait(10000);
                if (!res1) {
                    // Setting Failed ends the load cell poller, because it loops only while
                    // InProgress. The monitor task is not awaited on this path.
                    _testStatus = TestStatus.Failed;
                    chart.Dispose();
                    throw new SystemException("Timeout while waiting for " + eventSet);
                }

                //Optimal Z position
                res = Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.ZDirOutOfFlag(), StepDescription, "getting ZDirOutOfFlag");
                ZDirOutOfFlag = (int) res.ParameterByNameAsDecimal("ZDirOutOfFlag");
                // Gives the opposite direction for the return move: 1 becomes 0, and any other
                // value, including 0, becomes 1.
                int ZAltDir = ZDirOutOfFlag == 1 ? 0 : 1;
                eventSet = new EventSet(new Event(DRZAxis.NodeId, ServiceTypes.Axis, (byte) AxisEvents.AxisSettled));
                eventSet.Activate(EventSet.WaitTypes.All);
                // Lowers the foot by the configured stage height in the out-of-flag direction. The
                // return move reverses this.
                DRZAxis.Axis.Position((byte)ZDirOutOfFlag, (uint)_stageHeight);
                res1 = eventSet.Wait(10000);
                if (!res1) {
                    _testStatus = TestStatus.Failed;
                    chart.Dispose();
                    throw new SystemException("Timeout while waiting for " + eventSet);
                }
                #endregion

                // Not awaited. It refreshes the status line and both series every 100 ms against
                // seconds since plotting began, and stops when the chart closes or the status
                // leaves InProgress.
                Task.Run(async () => {
                    var stopwatch = new Stopwatch();
                    stopwatch.Start();
                    while (!chart.IsClosed && _testStatus == TestStatus.InProgress) {
                        var elapsed = stopwatch.Elapsed;
                        var elapsedSeconds = elapsed.TotalSeconds;
                        chart.UpdateStatus("Current weight = " + _loadCellWeight + " volts = " + _loadCellVolts, 0);
                        chart.UpdateSeries(thresholdSeries, new DataPoint(elapsedSeconds,_zAxisThreshold), 0);
                        chart.UpdateSeries(weightSeries, new DataPoint(elapsedSeconds,_loadCellWeight), 0);
                        await Task.Delay(100);
                    }
                }
                );

                // Task to monitor kill switch events
                Task.Run(async () => { MonitorKillSwitchEvents(); });
                // Modal, so Execute blocks here until the operator closes the chart.
                chart.ShowDialog();
                // Ends the poller and plotting loops before the return move.
                _testStatus = TestStatus.Passed;
                // Returns only once the chart reports itself closed.
                while (!chart.IsClosed) {
                    await Task.Delay(100);
                }
                //Move Z-Axis up to 0
                eventSet = new EventSet(new Event(DRZAxis.NodeId, ServiceTypes.Axis, (byte) AxisEvents.AxisSettled));
                eventSet.Activate(EventSet.WaitTypes.All);
                // Same distance as the outward move but in the opposite direction, so Z ends where
                // it started.
                DRZAxis.Axis.Position((byte)ZAltDir, (uint)_stageHeight);
                res1 = eventSet.Wait(10000);
                if (!res1) {
                    throw new SystemException("Timeout while waiting for " + eventSet.ToStringS());
                }
                //Always give time for the stage to settle down.
                Thread.Sleep(1000);
                // Rethrows any exception from a failed read in the poller.
                await monitor;
            }
        }

        /// <summary>
        /// Refreshes the shared volts and weight fields that the plot loop displays. For example,
        /// 1.5 V at 0.1 V/lb gives 15 lb.
        /// </summary>
        private void MonitorLoadCell() {
            while (_testStatus == TestStatus.InProgress) {
                var res = Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(), StepDescription, "getting load cell voltage");
                _loadCellVolts = res.ParameterByNameAsDecimal("Volts");
                _loadCellWeight = _loadCellVolts / _voltsPerLb;
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Waits up to 600000 ms, that is ten minutes, for the Z node to report that the kill
        /// switch stopped the motor. On that event it sets Cancelled, which stops the poller and
        /// plot loops, then shows a message box. A timeout ends it with no effect.
        /// </summary>
        private void MonitorKillSwitchEvents() {
            var eventSet = new EventSet(new Event(DRZAxis.NodeId, ServiceTypes.AdcBasedMotion, (byte)AdcBasedMotionServiceEvents.KillSwitchStoppedMotor));

            eventSet.Activate(EventSet.WaitTypes.Any);
            if (eventSet.Wait(600000)) {
                _testStatus = TestStatus.Cancelled;
                MessageBox.Show("Kill switch triggered!!!", "Kill Switch", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Must run before any node field is used, since every API call in Execute goes through
        /// these containers.
        /// </summary>
        private void InitializeNodes() {
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
            DRXAxis = new NodeContainer(_dna2, NodeIds.AxisX);
        }

    } 

    /// <summary>
    /// Holds the Dna2 instance and hands it to every prototype it creates or restores, since that
    /// handle is not part of the saved XML.
    /// </summary>
    public class LoadCellWithZFootLiftTestStepFactory : IStepFactory {
        #region Locals
        private Dna2 _dna2;
        #endregion

        #region Constructors
        internal LoadCellWithZFootLiftTestStepFactory(Dna2 dna2) {
            _dna2 = dna2;
        }
        #endregion

        #region IStepFactory Members

        public string Description {
            get { return LoadCellWithZFootLiftTestStep.StepDescription; }
        }

        public IStepPrototype CreateNew() {
            return new LoadCellWithZFootLiftTestStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices) {
            // Create XmlSerializer.
            XmlSerializer s = new XmlSerializer(typeof(LoadCellWithZFootLiftTestStepPrototype));

            // Use the Deserialize method to restore the object's state with
            // data from the XML document. 
            var stepPrototype = s.Deserialize(dataStream) as LoadCellWithZFootLiftTestStepPrototype;
            // XmlSerializer restores only the public read/write properties, so the Dna2 handle has
            // to be attached here before Instantiate can use it.
            stepPrototype.Dna2 = _dna2;

            return stepPrototype;
        }

        #endregion

        /// <summary>
        /// Holds the editable settings for one step. Instantiate copies the current values into a
        /// new step each time it is called.
        /// </summary>
        public class LoadCellWithZFootLiftTestStepPrototype : IStepPrototype {
            #region Locals
            [NonSerialized]
            private Dna2 _dna2;
            #endregion

            #region Properties
            private bool _simulation;
            private int _stageHeight;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get => _simulation; set => _simulation = value; }

            /// <summary>
            /// Defaults to 5000 for new prototypes. A deserialized prototype gets the value from
            /// the XML, or 0 if the element is absent, because the parameterless constructor sets
            /// nothing.
            /// </summary>
            [System.ComponentModel.DisplayName("Stage height (micro-steps)")]
            public int StageHeight { get => _stageHeight; set => _stageHeight = value; }

            #endregion

            #region Methods

            public override string ToString() {
                return LoadCellWithZFootLiftTestStep.StepDescription;
            }

            #endregion

            #region Constructors
            /// <summary>
            /// Chains to the parameterless constructor, then applies the default stage height.
            /// </summary>
            public LoadCellWithZFootLiftTestStepPrototype(Dna2 dna2) : this() {
                _dna2 = dna2;
                StageHeight = 5000;
            }

            //Parameterless constructor used for deserialization
            public LoadCellWithZFootLiftTestStepPrototype() {
            }

            #endregion

            #region IStepPrototype Members

            public IStep Instantiate(IInstantiationVisitor visitor) {
                var newStep = new LoadCellWithZFootLiftTestStep(_dna2, StageHeight, Simulation);
                return newStep;
            }

            /// <summary>
            /// Writes only Simulation and StageHeight, which are the public read/write properties.
            /// Deserialize reads them back with the same type.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices) {
                //Create serializer for "this" type
                XmlSerializer s = new XmlSerializer(typeof(LoadCellWithZFootLiftTestStepPrototype));
                s.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
