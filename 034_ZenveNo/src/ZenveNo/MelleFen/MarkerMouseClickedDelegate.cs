using System.Windows.Forms;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Called when a marker is clicked.
    /// </summary>
    public delegate void MarkerMouseClickedDelegate(object sender, MouseEventArgs e);
}
