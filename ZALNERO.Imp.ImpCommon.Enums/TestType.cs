namespace ZALNERO.Imp.ImpCommon.Enums
{
    /// <summary>
    /// Kinds of impedance test. Protocol files name a test by the member name.
    /// </summary>
    public enum TestType
    {
        Invalid,
        Tympanometry,
        Reflex,
        ReflexIpsi,
        StandardReflex,
        MeasureUCL,
        ReflexDecay,
        ReflexLatency,
        ETF1,
        ETF2,
        ETF3,
        Pause,
        WBT,
        WBA,
        WBR,
        WBRDecay,
        WBRThreshold,
        WBTClassificationPredictors
    }
}
