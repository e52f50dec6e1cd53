using System.Linq;
using OxyPlot;

namespace Dna2Components.TC
{
    /// <summary>
    /// Early testing has shown there is a delay between mechanical expansion and 
    /// the LoadCell reading the force.  We think this is from a flawed processor
    /// sample clock driving a watch dog filter used to detect mechanical actuation.
    /// We developed a test method were we drive the TC close and hold for a 
    /// short time, then drive it open again.  We use this chart to monitor
    /// the effect of holding the TC closed and how long this delay is.
    /// </summary>
    public class LidCalibrationChart : LineChartDialog
    {
        private string _loadCellSeries = "LoadCell Force";
        private string _testFixtureSeries = "Test Fixture Force";
        private string _targetSeries = "Target Force";

        /// <summary>
        /// The numeric arguments are passed to LineChartDialog; the 200 is kept above the default
        /// 190 lbf kill-switch force.
        /// </summary>
        public LidCalibrationChart()
            : base("TC Load Cell Calibration", 1500, 800, 0, 0, 0, 200)
        {
            AddSeries(_loadCellSeries, OxyColors.Green, 0);
            AddSeries(_testFixtureSeries, OxyColors.Indigo, 0);
            AddSeries(_targetSeries, OxyColors.Red, 0);
        }

        /// <summary>
        /// The target is drawn again at each sample so that it shows as a flat reference line.
        /// </summary>
        public void UpdateGraph(double time, double fixtureForce, double loadCellForce, double _targetForce)
        {
            UpdateSeries(_loadCellSeries, new DataPoint(time, loadCellForce), 0);
            UpdateSeries(_testFixtureSeries, new DataPoint(time, fixtureForce), 0);
            UpdateSeries(_targetSeries, new DataPoint(time, _targetForce), 0);
        }
    }
}
