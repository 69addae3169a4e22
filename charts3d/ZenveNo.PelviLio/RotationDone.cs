namespace ZenveNo.PelviLio
{
    /// <summary>
    /// Raised once an animated change of the viewing mode has reached its end.
    /// </summary>
    public delegate void RotationDone();
}
