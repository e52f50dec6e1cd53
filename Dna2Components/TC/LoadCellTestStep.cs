/*
 * Runs an interactive load cell check on the DR hardware and charts the measured weight against
 * two kill-switch thresholds. Execute reads calibration and threshold values from the DR master
 * and Z axis nodes, then starts three background tasks that share fields. MonitorLoadCell polls
 * the load cell voltage into _loadCellWeight, a chart loop plots that weight and both thresholds
 * every 100 ms, and WaitForLoadCellKillSwitch sets _killSwitchTriggered when the Z axis reports
 * that its kill switch stopped the motor. Closing the dialog sets _testStatus to Failed, which
 * ends polling, and Execute then awaits the polling task.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2DLib;
using StepInterfaces;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Axes;

namespace Dna2Components.TC
{
    public class LoadCellTestStep: IStep
    {
        #region Constants

        public const string StepDescription = "DR - Loadcell test";

        #endregion
        #region Fields
        Dna2 _dna2;
        /// <summary>
        /// This is the load cell scale read from the DR stage, and every volt reading is divided by
        /// it to get pounds.
        /// </summary>
        double _voltsPerLb;
        double _loadCellVolts = 0;
        double _loadCellWeight;
        double _stageThreshold;
        double _zAxisThreshold;
        bool _simulation;
        /// <summary>
        /// WaitForLoadCellKillSwitch sets this flag, and it ends both the polling loop and the
        /// chart loop.
        /// </summary>
        bool _killSwitchTriggered = false;
        TestStatus _testStatus;

        NodeContainer DRZAxis;
        NodeContainer DRMaster;

        #endregion

        public LoadCellTestStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        #region Properties

        #endregion

        #region Methods


        public async Task Execute()
        {
            if (_simulation)
            {
                return;
            }

            LineChartDialog chart;
            string thresholdSeries;
            string zAxisThresholdSeries;
            string weightSeries;

            Response response;

            #region Initialize Test

            InitializeNodes();
            // MonitorLoadCell loops only while the status is InProgress, so this must be set before that
            // task starts.
            _testStatus = TestStatus.InProgress;

            response = Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.LoadcellVoltsPerPound(), StepDescription, "getting the DR loadcell volts/lb");
            _voltsPerLb = response.ParameterByNameAsDecimal("LoadcellVoltsPerPound");

            response = Dna2DLib.Utils.CheckForApiError(DRMaster.DRStage.LoadcellKillSwitchThreshold(), StepDescription, "getting the DR loadcell kill switch threshold");
            double stageThresholdVolts = response.ParameterByNameAsDecimal("LoadcellKillSwitchThreshold");
            // The stage threshold is converted from volts to pounds so it can be plotted beside
            // the weight; for example, 2.5 V at 0.05 V/lb gives 50 lb.
            _stageThreshold = stageThresholdVolts / _voltsPerLb;

            response = Dna2DLib.Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(), StepDescription, "getting load cell voltage");
            _loadCellVolts = response.ParameterByNameAsDecimal("Volts");

            response = Dna2DLib.Utils.CheckForApiError(DRZAxis.DRZAxis.ReadWiperValue(), StepDescription, "getting wiper value");
            // The Z axis threshold comes back as raw counts, so it is turned into volts and then
            // into pounds the same way as the stage threshold.
            int zAxisThresholdCounts = (int)response.ParameterByNameAsDecimal("Value");
            _zAxisThreshold = Dna2DLib.Utils.CountsToVolts((UInt16)(zAxisThresholdCounts)) / _voltsPerLb;

            // Awaited once the chart has closed, so a failed read fails the step. It polls the
            // voltage every 100 ms and updates _loadCellWeight, which the chart loop reads.
            Task monitor = Task.Run(() => MonitorLoadCell());

            #endregion
            #region Create Chart

            chart = new LineChartDialog("Loadcell Weight", 1000, 500, 0, 0, 0, 20);

            thresholdSeries = "Stage Weight Threshold";
            chart.AddSeries(thresholdSeries, OxyColors.Red);

            zAxisThresholdSeries = "Z Axis Weight Threshold";
            chart.AddSeries(zAxisThresholdSeries, OxyColors.Orange);

            weightSeries = "Current Weight";
            chart.AddSeries(weightSeries, OxyColors.Green);

            Task.Run(async () =>
            {
                System.TimeSpan diff;
                double sec;

                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                // Updates stop once the user closes the dialog or the kill switch fires; when the
                // kill switch fires, the dialog stays open with its last points until the user
                // closes it.
                while (!chart.IsClosed && !_killSwitchTriggered)
                {
                    diff = stopWatch.Elapsed;
                    sec = diff.TotalSeconds;

                    chart.UpdateStatus("Current weight = " + _loadCellWeight);
                    chart.UpdateSeries(thresholdSeries, new DataPoint(sec, _stageThreshold));
                    chart.UpdateSeries(zAxisThresholdSeries, new DataPoint(sec, _zAxisThreshold));
                    chart.UpdateSeries(weightSeries, new DataPoint(sec, _loadCellWeight));

                    await Task.Delay(100);
                }
            });


            #endregion

            // This task is not awaited; it waits on its own for up to ten minutes and does nothing
            // if no event arrives.
            Task.Run(() => WaitForLoadCellKillSwitch());

            // Execution blocks here until the user closes the dialog, and the Failed status set
            // next is what makes MonitorLoadCell leave its loop.
            chart.ShowDialog();
            _testStatus = TestStatus.Failed;

            while (!chart.IsClosed)
            {
                await Task.Delay(100);
            }
            await monitor;
        }

        private void MonitorLoadCell()
        {
            Response response;

            // Stops on the first of dialog close (Failed) or kill switch.
            while (_testStatus == TestStatus.InProgress && !_killSwitchTriggered)
            {
                response = Dna2DLib.Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(), StepDescription, "getting load cell voltage");
                _loadCellVolts = response.ParameterByNameAsDecimal("Volts");
                // The same volts-per-pound scale read in Execute is used here, so the weight and
                // both thresholds are charted in the same unit.
                _loadCellWeight = _loadCellVolts / _voltsPerLb;

                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// This must run before any node query in Execute, because every read goes through these
        /// two containers.
        /// </summary>
        private void InitializeNodes()
        {
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
        }

        private async Task WaitForLoadCellKillSwitch()
        {
            bool eventTriggered;
            EventSet eventSet;
            Event loadCellKillSwitchEvent;

            // Listens for the ADC kill-switch event on the Z axis node.
            eventSet = new EventSet(loadCellKillSwitchEvent = new Event(DRZAxis.NodeId, ServiceTypes.AdcBasedMotion, (byte)Dna2CSharp.AdcBasedMotionServiceEvents.KillSwitchStoppedMotor));
            eventSet.Activate(EventSet.WaitTypes.Any);

            // The wait blocks this task's thread for up to 600000 ms (ten minutes), and a false
            // result means the timeout passed without the event.
            eventTriggered = eventSet.Wait(600000);

            if (eventTriggered)
            {
                _killSwitchTriggered = true;
                MessageBox.Show("Kill switch triggered!!!", "Kill Switch", MessageBoxButtons.OK);
            }
        }

        #endregion
    }
}
