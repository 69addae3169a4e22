using System.Windows.Forms;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Called when a mouse button is released on a marker.
    /// </summary>
    public delegate void MarkerMouseUp(object sender, MouseEventArgs e);
}
