using System.Windows.Forms;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Called when the chart is clicked where no marker is.
    /// </summary>
    public delegate void ChartMouseClickedDelegate(object sender, MouseEventArgs e);
}
