using System;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Called when the mouse enters a marker.
    /// </summary>
    public delegate void MarkerMouseEnter(object sender, EventArgs e);
}
