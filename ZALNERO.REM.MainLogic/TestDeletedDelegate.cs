namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// A curve was deleted.
    /// </summary>
    public delegate void TestDeletedDelegate(TestData.TestData testData);
}
