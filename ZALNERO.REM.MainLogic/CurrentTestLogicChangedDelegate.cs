namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Another test of the session became current.
    /// </summary>
    public delegate void CurrentTestLogicChangedDelegate(TestLogic testLogic);
}
