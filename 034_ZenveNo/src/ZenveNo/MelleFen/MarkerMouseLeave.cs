using System;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Called when the mouse leaves a marker.
    /// </summary>
    public delegate void MarkerMouseLeave(object sender, EventArgs e);
}
