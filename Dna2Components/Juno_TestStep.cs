/*
 * Runs an interactive test. When not simulating, it sets the meter to a fixed wavelength. It then
 * opens a line chart dialog with one red series, and a background task writes the elapsed seconds
 * into the chart's status about every 100 ms. Execute returns after ShowDialog returns, and the
 * background loop stops once the chart reports IsClosed.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using System.Diagnostics;
using System.Threading;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.WindowsForms;

namespace Dna2Components
{
    public class Juno_TestStep : IStep
    {
        public const string StepDescription = "Juno test step";

        bool _simulation;
        private double _threshold;
        private readonly JunoPowerMeterHolder _deviceHolder;

        public Juno_TestStep(JunoPowerMeterHolder deviceHolder, bool simulation, double threshold)
        {
            _simulation = simulation;
            _threshold = threshold;
            _deviceHolder = deviceHolder;
        }

        public async Task Execute()
        {
            InitializeNodes();            
            LineChartDialog lineChart = new LineChartDialog("Juno Test", 1000, 500, 0.0, 0.0, 0.0, 0.0);  
            // Fixed at 550, independent of any Set Wavelength step; a simulated context opened no
            // meter to set.
            if (!_deviceHolder.Simulate) _deviceHolder.JunoPowerMeter.SetWaveLength(Convert.ToInt32(550));
            lineChart.Title = "Juno Test";
            var s1 = lineChart.AddSeries("Power Series", OxyColors.Red, 0);
            // Not awaited; the loop ends once the dialog is closed.
            Task.Run(async () =>
            {
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                // A do-while, so the status is written at least once even if the dialog is already
                // closed when the task starts.
                do
                {
                    // Seconds since the task started, in full double precision; for example, the
                    // status might read "time = 1.2034567".
                    double newTime = stopwatch.Elapsed.TotalSeconds;
                    lineChart.UpdateStatus("time = " + newTime, 0);
                    Thread.Sleep(100);
                } while (!lineChart.IsClosed);
            });
            lineChart.ShowDialog();
        }

        private void InitializeNodes()
        {
        }
    }
}
