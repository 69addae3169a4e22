namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// All curves of a test were deleted.
    /// </summary>
    public delegate void TestsDeletedDelegate();
}
