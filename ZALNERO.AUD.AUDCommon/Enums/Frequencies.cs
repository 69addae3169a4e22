namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// Which frequency list a chart asks for: the ones shown on its axis, the ones the test can
    /// play, or the ones the protocol uses.
    /// </summary>
    public enum Frequencies
    {
        FrequenciesDisplay,
        FrequenciesValidForTest,
        Used
    }
}
