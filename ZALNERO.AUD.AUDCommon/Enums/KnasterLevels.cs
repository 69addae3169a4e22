namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The filter and level steps of the Knaster test.
    /// </summary>
    public enum KnasterLevels
    {
        Zero,
        One,
        Two,
        Filter1L,
        Filter2M,
        Filter3H
    }
}
