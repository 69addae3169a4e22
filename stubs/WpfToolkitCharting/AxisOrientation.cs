// Stand-in for the WPF Toolkit's System.Windows.Controls.DataVisualization.Charting.AxisOrientation.
namespace System.Windows.Controls.DataVisualization.Charting
{
    public enum AxisOrientation
    {
        None,
        X,
        Y
    }
}
