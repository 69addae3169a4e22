namespace ZALNERO.Imp.ImpCommon.Enums
{
    /// <summary>
    /// Pressure pump speeds.
    /// </summary>
    public enum PumpSpeed
    {
        Unknown,
        Automatic,
        Lowest,
        Very_slow,
        Slow,
        Medium,
        Normal,
        Fast
    }
}
