using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.WindowsForms;

namespace Dna2Components
{
    /// <summary>
    /// A live bar chart in a window of its own: each item of a series is a bar with a label, raised or
    /// lowered while the window is shown.
    /// </summary>
    public class UserControlBarChart : Form
    {
        private readonly PlotView _plot = new PlotView { Dock = DockStyle.Fill };
        private readonly PlotModel _model;
        private readonly CategoryAxis _labels = new CategoryAxis { Position = AxisPosition.Left };
        private readonly LinearAxis _values = new LinearAxis { Position = AxisPosition.Bottom, Minimum = 0 };

        public bool IsClosed { get; private set; }

        /// <param name="showLegend">whether the series' titles are shown</param>
        /// <param name="title">the chart's and the window's title</param>
        /// <param name="width">window width; 0 keeps the default</param>
        /// <param name="height">window height; 0 keeps the default</param>
        public UserControlBarChart(bool showLegend, string title, int width, int height)
        {
            Text = title;
            ClientSize = new Size(width > 0 ? width : 800, height > 0 ? height : 300);
            _model = new PlotModel { Title = title, IsLegendVisible = showLegend };
            _model.Axes.Add(_labels);
            _model.Axes.Add(_values);
            _plot.Model = _model;
            Controls.Add(_plot);
            FormClosed += (s, e) => IsClosed = true;
        }

        /// <summary>
        /// Shows the window with a message loop of its own, so that it paints and can be closed while
        /// the caller goes on feeding it and polls IsClosed.
        /// </summary>
        public new void Show()
        {
            var thread = new Thread(() => Application.Run(this)) { IsBackground = true, Name = Text };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public BarSeries CreateSeries()
        {
            var series = new BarSeries();
            lock (_model.SyncRoot)
                _model.Series.Add(series);
            return series;
        }

        /// <summary>
        /// Adds a bar with this label and value; the value axis reaches at least to maximum.
        /// </summary>
        public void AddItemToSeries(BarSeries series, string label, double value, double maximum)
        {
            lock (_model.SyncRoot)
            {
                _labels.Labels.Add(label);
                series.Items.Add(new BarItem(value));
                if (double.IsNaN(_values.Maximum) || _values.Maximum < maximum)
                    _values.Maximum = maximum;
            }
            _model.InvalidatePlot(true);
        }

        /// <summary>
        /// Adds increment to the value of the series' bar at index.
        /// </summary>
        public void AddToSeriesItem(BarSeries series, int index, double increment)
        {
            lock (_model.SyncRoot)
                series.Items[index].Value += increment;
            _model.InvalidatePlot(true);
        }
    }
}
