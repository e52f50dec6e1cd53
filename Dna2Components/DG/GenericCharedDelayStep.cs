/*
 * Runs a timed check that is shown as a live chart. While a modal chart dialog is open, a
 * background task plots the current value and a constant threshold about every 100 ms for up to
 * the delay length in seconds. When that loop ends it decides pass or fail from the last value,
 * and Execute throws if the step did not pass. _value and _testStatus are protected; within this
 * class _value is only given its starting bound.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Dna2DLib;
using OxyPlot;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace Dna2Components.DG
{
    public class GenericCharedDelayStep : IStep
    {
        public const String StepDescription = "Charted delay step";
        private const int DEFAULT_POLLING_CYCLE = 100;

        protected Dna2 _dna2;
        private bool _simulation;

        /// <summary>
        /// Counted in seconds, because the loop compares it with Stopwatch.Elapsed.TotalSeconds.
        /// </summary>
        private uint _delayLength;
        private String _chartTitle;
        private String _valueTitle;
        private double _valueMax;
        private double _valueMin;
        private double _threshold;
        /// <summary>
        /// True means reaching or exceeding the threshold fails; false means reaching or falling
        /// below it fails.
        /// </summary>
        private bool _upperThreshold;

        protected double _value;
        protected TestStatus _testStatus;
        private String _failureDescription = "";

        private NodeContainer DGLocalController;

        public GenericCharedDelayStep(Dna2 dna2, bool simulation, string chartTitle, uint delayLength, 
                                                double threshold, string valueTitle,
                                                double valueMin, double valueMax, bool upperThreshold)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _chartTitle  = chartTitle;  
            _delayLength = delayLength;
            _threshold = threshold;
            _valueTitle = valueTitle;
            _valueMin = valueMin;
            _valueMax = valueMax;
            _upperThreshold = upperThreshold;
            _testStatus = TestStatus.NotRun;
        }

        public async Task Execute()
        {
            if (_simulation == false)
            {
                // The value starts at the bound on the passing side. With min 0, max 100,
                // threshold 80 and an upper threshold it starts at 0, which stays below 80 and
                // passes unless the value changes.
                if(_upperThreshold)
                {
                    _value = _valueMin;                    
                }
                else
                {
                    _value = _valueMax;
                }
                LineChartDialog chart = new LineChartDialog(_chartTitle, 1000, 500, 0, _delayLength, _valueMin,_valueMax);
                // The series names passed here must match the strings used in UpdateSeries below.
                chart.AddSeries("Threshold",OxyColors.Red,0);
                chart.AddSeries(_valueTitle, OxyColors.Blue,0);

                async Task UpdateChart()
                {
                    Stopwatch timer = new Stopwatch();
                    timer.Start();
                    // The loop stops when the dialog closes or the delay runs out. Closing the
                    // dialog early still leads to a verdict on the current value.
                    while (!chart.IsClosed && timer.Elapsed.TotalSeconds < _delayLength)
                    {
                        double time = timer.Elapsed.TotalSeconds;
                        chart.UpdateStatus(_valueTitle + " = " + _value.ToString("F2"));
                        chart.UpdateSeries(_valueTitle, new DataPoint(time, _value));
                        chart.UpdateSeries("Threshold", new DataPoint(time, _threshold));
                        // At 100 ms per pass, a 30-second delay plots about 300 points per series.
                        Thread.Sleep(DEFAULT_POLLING_CYCLE);
                    }

                    // A value exactly equal to the threshold fails in both modes.
                    if((_upperThreshold && _value >= _threshold) ||(!_upperThreshold && _value <= _threshold))
                    {
                        _testStatus = TestStatus.Failed;
                    }
                    else
                    {
                        _testStatus = TestStatus.Passed;
                    }
                }

                // UpdateChart has no awaits, so Task.Run is what moves the loop onto a pool thread
                // while ShowDialog holds the calling thread.
                Task updateTask = Task.Run(() => UpdateChart());

                chart.ShowDialog();
                // Waiting for the task makes sure _testStatus has been set before it is checked.
                await updateTask;
                if (_testStatus != TestStatus.Passed)
                {
                    throw new StepFailedException(StepDescription, _failureDescription);
                }
                // Polls every 100 ms until the chart reports that it is closed, so Execute does
                // not finish while the dialog is still open.
                while (!chart.IsClosed)
                {
                    await Task.Delay(DEFAULT_POLLING_CYCLE);
                }
            }
        }            
    }
}
