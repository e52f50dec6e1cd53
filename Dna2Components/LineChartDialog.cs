/*
 * Shows one or more OxyPlot line charts stacked vertically in a window and lets callers stream
 * points into named series, recolor them, set subtitles and export charts as PNG. The constructor
 * creates chart 0, and AddLineChart appends further charts below it; each chart is then addressed
 * by its index. _totalHeight holds the running vertical offset and drives the form height. Every
 * series is found by its title on its chart. Callers that poll IsClosed see it become true
 * whichever way the window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.WindowsForms;

namespace Dna2Components
{
    public class LineChartDialog : Form
    {
        private Button btnClose;

        private IContainer components = null;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public bool IsClosed
        {
            get { return _isClosed; }
        }

        List<PlotView> pv = new List<PlotView>();

        private bool _isClosed;
        private string _title;

        /// <summary>
        /// Sum of the heights of all charts added so far, which is also the y position for the next
        /// chart.
        /// </summary>
        int _totalHeight = 0;

        public LineChartDialog(string title, int width, int height, double xMin = 0, double xMax = 0, double yMin = 0, double yMax = 0)
        {
            Title = title;

            // Runs before the sizes are set below, so the chart dimensions override the designer's
            // ClientSize rather than the other way round.
            InitializeComponent();
            // Closing the window by its frame marks it closed too, as callers poll IsClosed.
            FormClosed += (s, e) => _isClosed = true;

            pv.Add(new PlotView());
            pv[0].Location = new Point(0, 0);
            // 50 pixels are added in each direction around the chart; the Close button is anchored
            // to the bottom, so it keeps its distance from the bottom edge as the height changes.
            this.Height = height + 50;
            _totalHeight += height;
            this.Width = width + 50;
            pv[0].Height = height;
            pv[0].Width = width;
            this.Controls.Add(pv[0]);

            var timeAxis = new LinearAxis() { Position = AxisPosition.Bottom };
            // A bound of 0 means the axis autoscales on that side, so an explicit bound of exactly
            // 0 cannot be set.
            if (xMin != 0) timeAxis.Minimum = xMin;
            if (xMax != 0) timeAxis.Maximum = xMax;
            var pressureAxis = new LinearAxis() { Position = AxisPosition.Right };
            if (yMin != 0) pressureAxis.Minimum = yMin;
            if (yMax != 0) pressureAxis.Maximum = yMax;

            var plotModel = new PlotModel();
            plotModel.Axes.Add(timeAxis);
            plotModel.Axes.Add(pressureAxis);

            pv[0].Model = plotModel;
            pv[0].Model.Title = title;
            pv[0].Model.InvalidatePlot(true);

        }

        /// <summary>
        /// Example: after a first chart of height 300, AddLineChart with height 200 places the new
        /// chart at y 300, raises _totalHeight to 500, sets the form height to 550 and returns 1.
        /// The form width follows the last chart added, not the widest.
        /// </summary>
        public int AddLineChart(string title, int width, int height, double xMin = 0, double xMax = 0, double yMin = 0, double yMax = 0)
        {
            pv.Add(new PlotView());
            int index = (pv.Count - 1);
            pv[index].Location = new Point(0, _totalHeight);
            _totalHeight += height;
            this.Height = (_totalHeight + 50);
            this.Width = width + 50;
            pv[index].Height = height;
            pv[index].Width = width;
            this.Controls.Add(pv[index]);

            var timeAxis = new LinearAxis() { Position = AxisPosition.Bottom };
            if (xMin != 0) timeAxis.Minimum = xMin;
            if (xMax != 0) timeAxis.Maximum = xMax;
            var pressureAxis = new LinearAxis() { Position = AxisPosition.Right };
            if (yMin != 0) pressureAxis.Minimum = yMin;
            if (yMax != 0) pressureAxis.Maximum = yMax;

            var plotModel = new PlotModel();
            plotModel.Axes.Add(timeAxis);
            plotModel.Axes.Add(pressureAxis);

            pv[index].Model = plotModel;
            pv[index].Model.Title = title;
            pv[index].Model.InvalidatePlot(true);
            return index;
        }

        public void UpdateStatus(string status, int chartIndex = 0)
        {
            // chartIndex goes straight to the list indexer, so any index other than 0 or one
            // returned by AddLineChart throws ArgumentOutOfRangeException.
            pv[chartIndex].Model.Subtitle = status;
            pv[chartIndex].Model.InvalidatePlot(true);
        }

        public LineSeries AddSeries(string title, OxyColor color, int chartIndex = 0)
        {
            LineSeries series = new LineSeries()
            {
                Title = title,
                Color = color
            };
            // The legend settings belong to the chart and are reapplied with the same values on
            // every added series.
            pv[chartIndex].Model.LegendPlacement = LegendPlacement.Outside;
            pv[chartIndex].Model.LegendPosition = LegendPosition.BottomRight;
            pv[chartIndex].Model.LegendOrientation = LegendOrientation.Horizontal;

            pv[chartIndex].Model.Series.Add(series);

            return series;
        }

        /// <summary>
        /// Only the first series whose title matches receives the point; when no title matches, it
        /// returns false and nothing is redrawn.
        /// </summary>
        public bool UpdateSeries(string seriesTitle, DataPoint point, int chartIndex = 0)
        {
            foreach (var s in pv[chartIndex].Model.Series)
            {
                // The cast assumes every series on the chart is a LineSeries, which holds for
                // series added through AddSeries.
                var series = (LineSeries)s;
                if (series.Title == seriesTitle)
                {
                    series.Points.Add(point);
                    pv[chartIndex].Model.InvalidatePlot(true);
                    return true;
                }
            }

            return false;
        }

        public bool ChangeSeriesColor(string seriesTitle, OxyColor color, int chartIndex = 0)
        {
            foreach (var s in pv[chartIndex].Model.Series)
            {
                var series = (LineSeries)s;
                if (series.Title == seriesTitle)
                {
                    series.Color = color;
                    pv[chartIndex].Model.InvalidatePlot(true);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// File.Create overwrites any existing file of that name, and the exported size is
        /// independent of the chart's on-screen size.
        /// </summary>
        public void SaveAsPng(string fileName, int width = 800, int height = 600, int chartIndex = 0)
        {
            var pngExporter = new PngExporter { Width = width, Height = height, Background = OxyColors.White };
            using (var stream = System.IO.File.Create(fileName))
            {
                pngExporter.Export(pv[chartIndex].Model, stream);
            }
        }

        /// <summary>
        /// Sets the flag before Close so a poller sees it at once; the FormClosed handler sets it
        /// again.
        /// </summary>
        public void AutoClose()
        {
            _isClosed = true;
            Close();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            _isClosed = true;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom;
            this.btnClose.Location = new Point(448, 419);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 33);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // LineChartDialog
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1026, 464);
            this.Controls.Add(this.btnClose);
            this.Name = "LineChartDialog";
            this.Text = "LineChartDialog";
            this.ResumeLayout(false);
        }
    }
}
