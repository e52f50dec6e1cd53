/*
 * Runs an interactive load-cell check on the DR Z axis. It reads a baseline voltage, then shows a
 * chart while a background task polls the kill-switch ADC until the voltage rises by the
 * configured amount or the user closes the chart. The polling task and Execute share _testStatus,
 * _loadCellVolts and _failureDescription: the task writes them, and Execute reads the status after
 * the dialog returns. A pass still waits for the chart to be closed before Execute completes.
 */
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Dna2Components.DR
{
    public class HandTestDrLoadCellStep : IStep
    {

        public const string StepDescription = "DR - Hand test lid force loadcell";

        /// <summary>
        /// Rise above the baseline, in volts, that counts as a response.
        /// </summary>
        private readonly double _thresholdVoltage;
        private readonly double _maxBaselineVoltage;
        private double _loadCellVolts = 0;
        private readonly bool _simulation;
        private Dna2 _dna2;
        string _failureDescription = "";
        double _firstReading;
        TestStatus _testStatus;

        private NodeContainer DRZAxis;



        public HandTestDrLoadCellStep(Dna2 dna2, double thresholdVoltage, double maxBaselineVoltage, bool simulation)
        {
            _dna2 = dna2;
            _thresholdVoltage = thresholdVoltage;
            _maxBaselineVoltage = maxBaselineVoltage;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                _testStatus = TestStatus.InProgress;

                var response = Dna2DLib.Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(), StepDescription, "getting load cell voltage");
                _loadCellVolts = response.ParameterByNameAsDecimal("Volts");
                // Assume initial voltage is similar for all tests
                if (_loadCellVolts > _maxBaselineVoltage)
                {
                    // A baseline exactly equal to the maximum is accepted; the prototype defaults
                    // the maximum to 0.25 V.
                    throw new StepFailedException(StepDescription, string.Format("Initial load cell reading of {0} volts exceeds the maximum allowable baseline of {1} volts", _loadCellVolts, _maxBaselineVoltage));
                }

                // The target is relative to the baseline: with a baseline of 0.1 V and a threshold
                // of 2.0 V, the step passes once a reading reaches 2.1 V.
                double thresholdVoltage = _thresholdVoltage + _loadCellVolts;
                var chart = new LineChartDialog("Loadcell Volts", 1000, 500, 0, 0, 0, thresholdVoltage + 0.1);

                string thresholdSeries = "Voltage Threshold";
                chart.AddSeries(thresholdSeries, OxyPlot.OxyColors.Red);


                string voltageSeries = "Current Voltage";
                chart.AddSeries(voltageSeries, OxyPlot.OxyColors.Green);

                // Polls every 100 ms while the status is InProgress, plotting the constant target
                // and the latest reading against elapsed seconds; a reading at or above the target
                // sets Passed and stops the loop.
                var killSwithMonitor = Task.Run(async () =>
                {
                    var sw = new Stopwatch();
                    sw.Start();

                    while (_testStatus == TestStatus.InProgress)
                    {
                        if (chart.IsClosed)
                        {
                            // Closing the chart marks the test cancelled, but the rest of this
                            // pass still runs, so a reading at the target in that same pass turns
                            // the result into a pass.
                            _testStatus = TestStatus.Cancelled;
                            _failureDescription = "DR Loadcell test cancelled";
                        }


                        var response2 = Dna2DLib.Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(), StepDescription, "getting load cell voltage");
                        _loadCellVolts = response2.ParameterByNameAsDecimal("Volts");

                        double seconds = sw.Elapsed.TotalSeconds;

                        chart.UpdateSeries(thresholdSeries, new OxyPlot.DataPoint(seconds, thresholdVoltage));
                        chart.UpdateSeries(voltageSeries, new OxyPlot.DataPoint(seconds, _loadCellVolts));

                        if (_loadCellVolts >= thresholdVoltage)
                        {
                            _testStatus = TestStatus.Passed;
                            break;
                        }
                        await System.Threading.Tasks.Task.Delay(100);
                    }

                });

                chart.ShowDialog();

                // Any status other than Passed fails the step with the message the monitor stored,
                // which stays empty if none was set.
                if (_testStatus != TestStatus.Passed)
                {
                    throw new StepFailedException(StepDescription, _failureDescription);
                }

                // After a pass, waits until the user closes the chart before completing.
                while (!chart.IsClosed)
                {
                    await Task.Delay(100);

                }

            }

        }

        private void InitializeNodes()
        {
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
            if (DRZAxis.Axis == null)
            { throw new StepFailedException(StepDescription, "DR Z Axis service not available"); }
        }
    }
}
