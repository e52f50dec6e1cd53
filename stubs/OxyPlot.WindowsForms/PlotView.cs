// Stand-in for OxyPlot.WindowsForms.PlotView (OxyPlot's WinForms control, not served for OxyPlot.Core 2.0.0):
// shows a PlotModel of the served OxyPlot.Core, which lays the plot out; drawing goes through GDI+.
using System.Drawing;
using System.Windows.Forms;

namespace OxyPlot.WindowsForms
{
    public class PlotView : Control, IPlotView
    {
        private PlotModel _model;

        public PlotView()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public PlotModel Model
        {
            get { return _model; }
            set
            {
                if (_model == value) return;
                if (_model != null) ((IPlotModel)_model).AttachPlotView(null);
                _model = value;
                if (_model != null) ((IPlotModel)_model).AttachPlotView(this);
                InvalidatePlot(true);
            }
        }

        public PlotModel ActualModel { get { return _model; } }

        Model IView.ActualModel { get { return _model; } }

        /// <summary>
        /// ActualController is null here, while OxyPlot's PlotView supplies a default
        /// PlotController, so mouse input does not pan, zoom or show the tracker; the tracker and
        /// zoom-rectangle methods below also have empty bodies.
        /// </summary>
        public IController ActualController { get { return null; } }

        public OxyRect ClientArea { get { return new OxyRect(0, 0, Width, Height); } }

        /// <summary>
        /// Updates the model (its data too when updateData is set) and repaints; callable from any thread.
        /// </summary>
        public void InvalidatePlot(bool updateData = true)
        {
            if (_model != null)
            {
                lock (_model.SyncRoot)
                {
                    ((IPlotModel)_model).Update(updateData);
                }
            }
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(new MethodInvoker(Invalidate));
            else
                Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_model == null || Width <= 0 || Height <= 0) return;
            lock (_model.SyncRoot)
            {
                ((IPlotModel)_model).Render(new GraphicsRenderContext(e.Graphics), Width, Height);
            }
        }

        public void HideTracker() { }

        public void ShowTracker(TrackerHitResult trackerHitResult) { }

        public void SetClipboardText(string text) { Clipboard.SetText(text); }

        public void SetCursorType(CursorType cursorType) { }

        public void HideZoomRectangle() { }

        public void ShowZoomRectangle(OxyRect rectangle) { }
    }
}
