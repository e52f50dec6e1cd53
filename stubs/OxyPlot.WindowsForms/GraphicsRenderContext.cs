// Part of the stand-in for OxyPlot.WindowsForms: the GDI+ render context that PlotView and PngExporter hand to
// OxyPlot.Core's layout (lines, polygons, ellipses, text).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace OxyPlot.WindowsForms
{
    /// <summary>
    /// Images are not drawn here. This class has no DrawImage override, so image calls fall to
    /// RenderContextBase's empty one, whereas OxyPlot's own WinForms render context draws images
    /// through GDI+.
    /// </summary>
    public class GraphicsRenderContext : RenderContextBase
    {
        private readonly Graphics _g;

        public GraphicsRenderContext(Graphics graphics)
        {
            _g = graphics;
            RendersToScreen = true;
        }

        internal static Color ToColor(OxyColor c)
        {
            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }

        private static PointF[] ToPoints(IList<ScreenPoint> points)
        {
            return points.Select(p => new PointF((float)p.X, (float)p.Y)).ToArray();
        }

        private static Pen CreatePen(OxyColor stroke, double thickness, double[] dashArray, OxyPlot.LineJoin lineJoin)
        {
            var pen = new Pen(ToColor(stroke), (float)thickness);
            if (dashArray != null && dashArray.Length > 1)
                pen.DashPattern = dashArray.Select(d => (float)Math.Max(d, 0.1)).ToArray();
            pen.LineJoin = lineJoin == OxyPlot.LineJoin.Round ? System.Drawing.Drawing2D.LineJoin.Round
                : lineJoin == OxyPlot.LineJoin.Bevel ? System.Drawing.Drawing2D.LineJoin.Bevel : System.Drawing.Drawing2D.LineJoin.Miter;
            return pen;
        }

        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness, double[] dashArray, OxyPlot.LineJoin lineJoin, bool aliased)
        {
            if (points.Count < 2 || !stroke.IsVisible() || thickness <= 0) return;
            _g.SmoothingMode = aliased ? SmoothingMode.None : SmoothingMode.AntiAlias;
            using (var pen = CreatePen(stroke, thickness, dashArray, lineJoin))
                _g.DrawLines(pen, ToPoints(points));
        }

        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness, double[] dashArray, OxyPlot.LineJoin lineJoin, bool aliased)
        {
            if (points.Count < 2) return;
            _g.SmoothingMode = aliased ? SmoothingMode.None : SmoothingMode.AntiAlias;
            var pts = ToPoints(points);
            if (fill.IsVisible())
                using (var brush = new SolidBrush(ToColor(fill)))
                    _g.FillPolygon(brush, pts);
            if (stroke.IsVisible() && thickness > 0)
                using (var pen = CreatePen(stroke, thickness, dashArray, lineJoin))
                    _g.DrawPolygon(pen, pts);
        }

        public override void DrawEllipse(OxyRect rect, OxyColor fill, OxyColor stroke, double thickness)
        {
            var r = new RectangleF((float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
            _g.SmoothingMode = SmoothingMode.AntiAlias;
            if (fill.IsVisible())
                using (var brush = new SolidBrush(ToColor(fill)))
                    _g.FillEllipse(brush, r);
            if (stroke.IsVisible() && thickness > 0)
                using (var pen = new Pen(ToColor(stroke), (float)thickness))
                    _g.DrawEllipse(pen, r);
        }

        private static Font CreateFont(string fontFamily, double fontSize, double fontWeight)
        {
            var style = fontWeight >= FontWeights.Bold ? FontStyle.Bold : FontStyle.Regular;
            return new Font(string.IsNullOrEmpty(fontFamily) ? FontFamily.GenericSansSerif.Name : fontFamily, (float)Math.Max(fontSize, 1), style, GraphicsUnit.Pixel);
        }

        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight, double rotation, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
        {
            if (string.IsNullOrEmpty(text) || !fill.IsVisible()) return;
            using (var font = CreateFont(fontFamily, fontSize, fontWeight))
            using (var brush = new SolidBrush(ToColor(fill)))
            {
                var size = _g.MeasureString(text, font);
                if (maxSize.HasValue)
                    size = new SizeF(Math.Min(size.Width, (float)maxSize.Value.Width), Math.Min(size.Height, (float)maxSize.Value.Height));
                float dx = halign == HorizontalAlignment.Center ? -size.Width / 2 : halign == HorizontalAlignment.Right ? -size.Width : 0;
                float dy = valign == VerticalAlignment.Middle ? -size.Height / 2 : valign == VerticalAlignment.Bottom ? -size.Height : 0;
                var state = _g.Save();
                _g.TranslateTransform((float)p.X, (float)p.Y);
                if (Math.Abs(rotation) > double.Epsilon)
                    _g.RotateTransform((float)rotation);
                _g.DrawString(text, font, brush, new RectangleF(dx, dy, size.Width, size.Height));
                _g.Restore(state);
            }
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            if (string.IsNullOrEmpty(text)) return OxySize.Empty;
            using (var font = CreateFont(fontFamily, fontSize, fontWeight))
            {
                var size = _g.MeasureString(text, font);
                return new OxySize(size.Width, size.Height);
            }
        }

        public override bool SetClip(OxyRect rect)
        {
            _g.SetClip(new RectangleF((float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height));
            return true;
        }

        public override void ResetClip()
        {
            _g.ResetClip();
        }
    }
}
