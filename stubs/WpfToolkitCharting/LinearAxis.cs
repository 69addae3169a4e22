// Stand-in for the WPF Toolkit's System.Windows.Controls.DataVisualization.Charting.LinearAxis: the
// range, interval, orientation and title a colour legend sets. It keeps them; it draws no scale.
namespace System.Windows.Controls.DataVisualization.Charting
{
    public class LinearAxis : Control
    {
        public AxisOrientation Orientation { get; set; }
        public double? Maximum { get; set; }
        public double? Minimum { get; set; }
        public double? Interval { get; set; }
        public object Title { get; set; }
    }
}
