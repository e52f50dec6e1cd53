/*
 * Runs a hardware test of the DR Z axis against its load cell. It reads the volts-per-pound
 * calibration, the load cell voltage and the Z axis wiper setting, turns the wiper setting into a
 * kill-switch threshold in pounds, and moves the axis out. After the operator adds weights,
 * background loops run side by side: load cell polling, a live chart, a kill-switch watcher and a
 * repeating out-and-back move. All of them share _testStatus and run only while it is InProgress.
 * Closing the chart cancels the test, then Execute homes the axis. The factory creates or
 * XML-deserializes prototypes that keep the simulation flag and build steps with the shared Dna2.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Design;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;

using StepInterfaces;
using StepInterfaces.Attributes;


using Dna2DLib;
using Dna2CSharp;

using OxyPlot;

namespace Dna2Components.TC
{
    public class LoadCellWithZMotionTestStep : IStep
    {
        /// <summary>
        /// Serves as the error context in every API check, the factory's Description and the
        /// prototype's ToString.
        /// </summary>
        public const string StepDescription = "DR - Loadcell with Z Axis test";
        private Dna2 _dna2;
        private double _voltsPerLb;
        private double _loadCellVolts = 0;
        private double _loadCellWeight;
        private double _stageThreshold;
        private double _zAxisThreshold;
        private bool _simulation;
        private uint _dirOutOfFlag;
        private uint _homeDir;
        private bool _done;
        private TestStatus _testStatus;
        /// <summary>
        /// Starts true and is true whenever no out-and-back cycle is under way; Execute waits on it
        /// before homing.
        /// </summary>
        private bool _stageDown = true;
        private NodeContainer DRZAxis;
        private NodeContainer DRMaster;

        public LoadCellWithZMotionTestStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            _done = false;

            // In simulation mode Execute returns without any hardware calls.
            if (!_simulation)
            {
                // The node containers must exist before any DRMaster or DRZAxis call below.
                InitializeNodes();
                _testStatus = TestStatus.InProgress;

                Response response = Utils.CheckForApiError(DRMaster.DRStage.LoadcellVoltsPerPound(), StepDescription, "getting the DR loadcell volts/lb");
                // This calibration is the divisor in every volts-to-pounds conversion, here and in
                // MonitorLoadCell.
                _voltsPerLb = response.ParameterByNameAsDecimal("LoadcellVoltsPerPound");

                response = Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(), StepDescription, "getting load cell voltage");
                _loadCellVolts = response.ParameterByNameAsDecimal("Volts");

                response = Utils.CheckForApiError(DRZAxis.DRZAxis.ReadWiperValue(), StepDescription, "getting wiper value");
                int value = (int)response.ParameterByNameAsDecimal("Value");
                // Converts wiper counts to volts and then to pounds, so the threshold plots in the
                // same unit as the weight; for example, 2.0 V at 0.1 V/lb gives 20 lb.
                _zAxisThreshold = Utils.CountsToVolts((ushort)value) / _voltsPerLb;

                response = Utils.CheckForApiError(DRMaster.DRStage.ZDirOutOfFlag(), StepDescription, "getting ZDirOutOfFlag");
                _dirOutOfFlag = (uint)response.ParameterByNameAsDecimal("ZDirOutOfFlag");
                // The home direction is the opposite of the out-of-flag direction: a flag of 1
                // gives 0, and any other value gives 1.
                _homeDir = (uint)(_dirOutOfFlag == 1 ? 0 : 1);

                // The settle event is armed before the move is sent, so a settle that arrives
                // quickly is not lost.
                EventSet events = new EventSet(new Event(DRZAxis.NodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisSettled));
                events.Activate(EventSet.WaitTypes.Any);

                DRZAxis.Axis.Position((byte)_dirOutOfFlag, 5000);

                bool success = events.Wait(10000);

                if (!success)
                {
                    // If the first move does not settle, the step fails before the operator is
                    // asked for weights.
                    throw new SystemException("Timeout while waiting for " + events);
                }

                // Blocks until the operator presses OK, so polling and motion start only with the
                // weights in place.
                MessageBox.Show("add weights", "add weights", MessageBoxButtons.OK);

                // Awaited once the stage is homed, so a failed read fails the step.
                Task monitor = Task.Run(MonitorLoadCell);

                LineChartDialog chart = new LineChartDialog("Loadcell Weight", 1000, 500, 0, 0, 0, 35);
                string zAxisThresholdSeries = "Killswitch Threshold";
                chart.AddSeries(zAxisThresholdSeries, OxyPlot.OxyColors.Red);
                string weightSeries = "Current Weight";
                chart.AddSeries(weightSeries, OxyPlot.OxyColors.Green);

                // Samples the shared weight and threshold fields every 100 ms against elapsed
                // seconds. It stops when the chart closes or the status leaves InProgress, for
                // example when the kill switch sets Failed.
                Task.Run
                    (async () =>
                    {
                        Stopwatch stopwatch = new Stopwatch();
                        stopwatch.Start();
                        double timeInSeconds;

                        while (!chart.IsClosed && _testStatus == TestStatus.InProgress)
                        {
                            timeInSeconds = stopwatch.Elapsed.TotalSeconds;
                            chart.UpdateStatus("Current weight = " + _loadCellWeight.ToString());
                            chart.UpdateSeries(zAxisThresholdSeries, new DataPoint(timeInSeconds, _zAxisThreshold));
                            chart.UpdateSeries(weightSeries, new DataPoint(timeInSeconds, _loadCellWeight));
                            await Task.Delay(100);
                        }
                    }
                );

                // When the kill switch fires, this sets Failed, which also ends the polling, chart
                // and motion loops.
                Task.Run(MonitorForKillSwitch);
                // A failed move ends this loop and fails the step once the stage is homed.
                Task motion = Task.Run(LoopZAxisDownAndUp);

                // Blocks until the operator closes the chart window.
                chart.ShowDialog();
                // Setting Cancelled ends the chart, load cell and motion loops, which all run only
                // while the status is InProgress.
                _testStatus = TestStatus.Cancelled;

                while(!chart.IsClosed || !_stageDown && !motion.IsFaulted) await Task.Delay(100);
                // The token cancels after 10000 ms and bounds the wait for the homed event.
                CancellationTokenSource cts = new CancellationTokenSource(10000);

                Event RefTravelReq = new Event(DRZAxis.NodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisHomed);
                // The wait is started before Home is sent, so a homed event that arrives quickly is
                // still seen.
                Task<bool> homed = _dna2.Callback.WaitForEvent(RefTravelReq, cts.Token);
                DRZAxis.Axis.Home((byte)_dirOutOfFlag, 1000);
                // A false result is treated as a timeout.
                bool temp = await homed;
                if (!temp)
                    throw new SystemException("Timeout while waiting for " + RefTravelReq.ToStringS());
                // Any exception from a failed load cell read is rethrown here, after homing.
                await monitor;
                // The loop's closing pause is not waited for.
                if (motion.IsFaulted)
                    await motion;
            }
        }

        private async Task MoveZAxis()
        {
            // Each cycle moves out, moves back in the home direction and pauses 1000 ms before it
            // checks the status again.
            while (_testStatus == TestStatus.InProgress)
            {
                // Marks a cycle as under way, so Execute holds off homing until the stage is back.
                _stageDown = false;

                EventSet events = new EventSet(new Event(DRZAxis.NodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisSettled));
                events.Activate(EventSet.WaitTypes.Any);

                // Uses the same out-of-flag direction as the first move in Execute.
                DRZAxis.Axis.Position((byte)_dirOutOfFlag, 30000);

                bool success = events.Wait(10000);

                if (!success)
                {
                    // A timed-out move starts the next cycle without throwing, and _stageDown
                    // stays false until a full cycle completes or the loop ends.
                    continue;
                }

                events = new EventSet(new Event(DRZAxis.NodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisSettled));
                events.Activate(EventSet.WaitTypes.Any);

                DRZAxis.Axis.Position((byte)_homeDir, 30000);

                success = events.Wait(10000);

                if (!success)
                {
                    continue;
                }

                // Set only after both moves settle, so Execute homes only from the back position.
                _stageDown = true;

                Thread.Sleep(1000);
            }
            // No cycle is under way once the loop ends, also after a timed-out move, so Execute
            // may home.
            _stageDown = true;

            Thread.Sleep(5000);
        }

        private void MonitorLoadCell()
        {
            while (_testStatus == TestStatus.InProgress)
            {
                Response response = Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(), StepDescription, "getting load cell voltage");
                _loadCellVolts = response.ParameterByNameAsDecimal("Volts");
                // The voltage is divided by the calibration; for example, 1.5 V at 0.1 V/lb gives
                // 15 lb. The result is read by the chart loop.
                _loadCellWeight = _loadCellVolts / _voltsPerLb;
                Thread.Sleep(100);
            }
        }

        private void InitializeNodes()
        {
            // Each container wraps one node id over the shared Dna2 connection.
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
        }

        private async Task MonitorForKillSwitch()
        {
            // Listens only for the AdcBasedMotion kill-switch event on the Z axis node.
            EventSet killSwitchEvents = new EventSet(new Event(DRZAxis.NodeId, ServiceTypes.AdcBasedMotion, (byte)AdcBasedMotionServiceEvents.KillSwitchStoppedMotor));
            killSwitchEvents.Activate(EventSet.WaitTypes.Any);
            // Waits for up to 10 * 60 * 1000 = 600000 in the unit Wait uses. If the wait runs out,
            // nothing changes.
            bool success = killSwitchEvents.Wait(10 * 60 * 1000);
            if (success)
            {
                // Setting Failed before the message box stops every InProgress loop without
                // waiting for the operator.
                _testStatus = TestStatus.Failed;
                MessageBox.Show("Kill switch triggered!!!", "Kill Switch", MessageBoxButtons.OK);
            }
        }

        private async Task LoopZAxisDownAndUp()
        {
            await MoveZAxis();
        }
    }

    /// <summary>
    /// Gives the step list a description and makes prototypes, new or read from XML, that all share
    /// one Dna2.
    /// </summary>
    public class LoadCellWithZMotionTestStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        internal LoadCellWithZMotionTestStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description
        {
            get { return LoadCellWithZMotionTestStep.StepDescription; }
        }

        #region IStepFactory Members

        public IStepPrototype CreateNew()
        {
            return new LoadCellWithZMotionTestStepPrototype(_dna2);
        }

        /// <summary>
        /// The Dna2 connection is not part of the XML, so it is attached again after the prototype
        /// is read.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(LoadCellWithZMotionTestStepPrototype));
            LoadCellWithZMotionTestStepPrototype prototype = serializer.Deserialize(dataStream) as LoadCellWithZMotionTestStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }

        #endregion

        public class LoadCellWithZMotionTestStepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer writes only public members, so this private field is never written.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            public LoadCellWithZMotionTestStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer requires this parameterless constructor to build the prototype while
            /// deserializing.
            /// </summary>
            public LoadCellWithZMotionTestStepPrototype()
            {
            }

            private bool _simulation;

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }
            #region IStepPrototype Members

            /// <summary>
            /// Each call builds a new step with the current Simulation value.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                LoadCellWithZMotionTestStep instance = new LoadCellWithZMotionTestStep(_dna2, Simulation);
                return instance;
            }

            /// <summary>
            /// Writes the prototype's public state to XML, which is the Simulation flag.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(LoadCellWithZMotionTestStepPrototype));
                serializer.Serialize(dataStream, this);
            }

            public override string ToString()
            {
                return LoadCellWithZMotionTestStep.StepDescription;
            }

            #endregion
        }
    }
}
