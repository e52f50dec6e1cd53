// Stand-in for OxyPlot.WindowsForms.PngExporter (OxyPlot's WinForms PNG exporter, not served for OxyPlot.Core 2.0.0):
// renders a PlotModel through GDI+ into a bitmap and saves it as PNG.
using System.Drawing;
using System.IO;

namespace OxyPlot.WindowsForms
{
    public class PngExporter
    {
        public int Width { get; set; } = 700;

        public int Height { get; set; } = 400;

        public OxyColor Background { get; set; } = OxyColors.Undefined;

        public void Export(IPlotModel model, Stream stream)
        {
            using (var bitmap = new Bitmap(Width, Height))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    if (Background.IsVisible())
                        graphics.Clear(GraphicsRenderContext.ToColor(Background));
                    lock (((PlotModel)model).SyncRoot)
                    {
                        model.Update(true);
                        model.Render(new GraphicsRenderContext(graphics), Width, Height);
                    }
                }
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            }
        }
    }
}
