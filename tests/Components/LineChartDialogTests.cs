using System;
using System.Drawing;
using System.IO;
using Dna2Components;
using OxyPlot;
using Xunit;

namespace Tests.Components
{
    public class LineChartDialogTests
    {
        /// <summary>The live chart the step files draw: a series fed point by point, saved as PNG.</summary>
        [Fact]
        public void SeriesPointsAreDrawnIntoTheSavedPng()
        {
            string file = Path.Combine(Path.GetTempPath(), "chart-" + Guid.NewGuid().ToString("N") + ".png");
            try
            {
                using (var chart = new LineChartDialog("Pressure", 400, 300))
                {
                    chart.AddSeries("psi", OxyColors.Red);
                    Assert.True(chart.UpdateSeries("psi", new DataPoint(0, 1)));
                    Assert.True(chart.UpdateSeries("psi", new DataPoint(10, 5)));
                    Assert.False(chart.UpdateSeries("vacuum", new DataPoint(1, 1)));
                    chart.SaveAsPng(file, 400, 300);
                }

                using (var png = new Bitmap(file))
                {
                    Assert.Equal(400, png.Width);
                    bool red = false;
                    for (int x = 0; x < png.Width && !red; x++)
                        for (int y = 0; y < png.Height && !red; y++)
                        {
                            var c = png.GetPixel(x, y);
                            red = c.R > 200 && c.G < 80 && c.B < 80;
                        }
                    Assert.True(red, "the series line is not in the image");
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
