namespace ZenveNo.PelviLio
{
    /// <summary>
    /// Chart3D keeps one in a field that nothing reads; no member of it is used, so it has none.
    /// </summary>
    internal class PercentageConverter
    {
    }
}
