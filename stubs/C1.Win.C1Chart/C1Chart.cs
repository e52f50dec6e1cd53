// Stand-in for C1.Win.C1Chart.C1Chart, ComponentOne's WinForms chart control (commercial, not served):
// a plain control that keeps its saved chart layout (PropBag) and draws no chart.
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    public class C1Chart : Control, ISupportInitialize
    {
        /// <summary>The chart layout as the designer saved it.</summary>
        public string PropBag { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
