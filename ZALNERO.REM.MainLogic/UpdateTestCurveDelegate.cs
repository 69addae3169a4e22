namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The points of a curve changed (while it is measured, or when it ended).
    /// </summary>
    public delegate void UpdateTestCurveDelegate(TestData.TestData testData);
}
