/*
 * Opens a demo chart dialog with two plots and feeds them points in the background. Sine and
 * cosine series go to the first chart, index 0, and a constant series goes to the second chart,
 * index 1, which AddLineChart creates. A background task adds one point per series every 10 ms for
 * up to 300 points and stops early once the dialog reports it is closed. Execute then saves an
 * image and polls IsClosed every 100 ms before completing.
 */
using OxyPlot.Series;
using StepInterfaces;
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using OxyPlot;

namespace Dna2Components
{
    /// <summary>
    /// Step to run a line chart tester
    /// </summary>
    public class ChartTesterStep : IStep
    {
        public const string StepDescription = "Chart Tester";

        private bool _simulation;

        public ChartTesterStep(bool simulation)
        {
            _simulation = simulation;
        }

        /// <summary>
        /// The async to start the step
        /// </summary>
        /// <returns></returns>
        public async Task Execute()
        {
            LineSeries lineSeriesSin;
            LineSeries lineSeriesCos;
            LineSeries lineSeriesConstant;
            // Create the LineChart
            LineChartDialog lineChart = new LineChartDialog("Sin/Cos Chart", 1000, 500, 0, 0, -1, 1);

            lineChart.Title = StepDescription;
            lineSeriesSin = lineChart.AddSeries("Sine Series", OxyColors.Red, 0);
            lineSeriesCos = lineChart.AddSeries("Cosine Series", OxyColors.Green, 0);

            lineChart.AddLineChart("Constant Chart", 1000, 500, 0, 0, 0, 100);
            lineSeriesConstant = lineChart.AddSeries("Constant Series", OxyColors.Purple, 1);

            Task.Run(async () =>
            {
                for (int i = 0; i < 300; i++)
                {
                    // The angle treats i as degrees: i = 90 gives sin(π/2) = 1, and the 300 points
                    // cover 0 to 299 degrees.
                    lineChart.UpdateSeries("Sine Series", new DataPoint(i, Math.Sin((double)i / 360 * 2 * Math.PI)), 0);
                    lineChart.UpdateSeries("Cosine Series", new DataPoint(i, Math.Cos((double)i / 360 * 2 * Math.PI)), 0);
                    lineChart.UpdateSeries("Constant Series", new DataPoint(i, 50), 1);

                    await Task.Delay(10);
                    if (lineChart.IsClosed)
                    {
                        break;
                    }
                }
            });

            // Show chart dialog
            lineChart.ShowDialog();

            // Save chart
            lineChart.SaveAsPng("SinCos.png", 800, 600);

            while (!lineChart.IsClosed)
            {
                await Task.Delay(100);
            }
        }

    }
}
