namespace ZALNERO.HIT.TestUI
{
    /// <summary>
    /// The user changed the comment of a curve.
    /// </summary>
    public delegate void CurveCommentChangedDelegate(string comment);
}
