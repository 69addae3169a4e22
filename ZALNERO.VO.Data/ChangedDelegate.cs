namespace ZALNERO.VO.Data
{
    /// <summary>
    /// Tells that a capture's comment, angle or strokes changed.
    /// </summary>
    public delegate void ChangedDelegate(TestData data);
}
