namespace ZALNERO.HIT.TestUI
{
    /// <summary>
    /// The list of curves shown changed.
    /// </summary>
    public delegate void UpdateCurveListDelegate();
}
