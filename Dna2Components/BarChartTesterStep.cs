/*
 * Runs a bar chart demonstration as a step. It builds and shows a chart window with one "Volts"
 * item, updates that item a hundred times, then waits until the user closes the window.
 */
using System;
using System.Threading.Tasks;
using StepInterfaces;
using OxyPlot.Series;

namespace Dna2Components
{
    public class BarChartTesterStep : IStep
    {
        public const string StepDescription = "Bar Chart Tester";

        private bool _simulation;

        /// <summary>Full constructor</summary>
        public BarChartTesterStep(bool simulation)
        {
            _simulation = simulation;
        }


        public async Task Execute()
        {
            UserControlBarChart userControlBarChart = new UserControlBarChart(true, "Bar Chart Test", 0, 0);
            BarSeries series = userControlBarChart.CreateSeries();
            userControlBarChart.AddItemToSeries(series, "Volts", 0, 200);
            userControlBarChart.Show();

            // The loop makes 100 passes with a 100 ms delay each, which is about ten seconds of
            // updates.
            for (int count = 0; count < 100; count++)
            {
                userControlBarChart.AddToSeriesItem(series, 0, 1);
                await Task.Delay(100);
            }

            // Polling every 100 ms keeps Execute from completing, so the step stays running until
            // the window reports that it is closed.
            while (!userControlBarChart.IsClosed)
            {
                await Task.Delay(100);
            }
        }

    }
}
