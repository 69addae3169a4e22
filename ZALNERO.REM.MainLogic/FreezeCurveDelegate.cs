namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The running curve of a continuous measurement was kept.
    /// </summary>
    public delegate void FreezeCurveDelegate(TestData.TestData testData);
}
