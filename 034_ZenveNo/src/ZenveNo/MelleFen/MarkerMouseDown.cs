using System.Windows.Forms;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Called when a mouse button is pressed on a marker.
    /// </summary>
    public delegate void MarkerMouseDown(object sender, MouseEventArgs e);
}
