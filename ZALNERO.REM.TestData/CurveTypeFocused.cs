namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// Which of the curves of a RECD test is selected: the RECD itself, the real-ear curve or the
    /// predicted curve.
    /// </summary>
    public enum CurveTypeFocused
    {
        Recd,
        RealEar,
        Predicted
    }
}
