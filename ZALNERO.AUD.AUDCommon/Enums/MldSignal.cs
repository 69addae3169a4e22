namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The signal and noise phases of the masking-level-difference test.
    /// </summary>
    public enum MldSignal
    {
        S0,
        SPi,
        NPi
    }
}
