using System;
using System.Drawing;
using System.Windows.Forms;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.WindowsForms;

namespace Dna2Components.TC
{
    /// <summary>
    /// A live line chart in a window of its own, filled sample by sample. With VisibleSampleCountEnabled
    /// only the last VisibleSampleCount points of each series stay on the chart.
    /// </summary>
    public class UserControlChart : Form
    {
        private readonly PlotView _plot = new PlotView { Dock = DockStyle.Fill };
        private readonly PlotModel _model;

        public bool VisibleSampleCountEnabled { get; set; }
        public int VisibleSampleCount { get; set; } = 1000;
        public bool IsClosed { get; private set; }

        /// <param name="showLegend">whether the series' titles are shown</param>
        /// <param name="title">the chart's and the window's title</param>
        /// <param name="width">window width; 0 keeps the default</param>
        /// <param name="height">window height; 0 keeps the default</param>
        public UserControlChart(bool showLegend, string title, int width, int height)
        {
            Text = title;
            ClientSize = new Size(width > 0 ? width : 1000, height > 0 ? height : 500);
            _model = new PlotModel { Title = title, IsLegendVisible = showLegend };
            _model.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom });
            _model.Axes.Add(new LinearAxis { Position = AxisPosition.Left });
            _plot.Model = _model;
            Controls.Add(_plot);
            FormClosed += (s, e) => IsClosed = true;
        }

        public LineSeries CreateSeries()
        {
            var series = new LineSeries();
            _model.Series.Add(series);
            return series;
        }

        public void AddToSeries(LineSeries series, DataPoint point)
        {
            lock (_model.SyncRoot)
            {
                series.Points.Add(point);
                if (VisibleSampleCountEnabled && series.Points.Count > VisibleSampleCount)
                    series.Points.RemoveRange(0, series.Points.Count - VisibleSampleCount);
            }
            _model.InvalidatePlot(true);
        }
    }
}
