namespace ZALNERO.Imp.ImpCommon.Enums
{
    /// <summary>
    /// The side a reflex stimulus is presented on, relative to the probe ear.
    /// </summary>
    public enum Output
    {
        Unknown,
        Ipsilateral,
        Contra
    }
}
