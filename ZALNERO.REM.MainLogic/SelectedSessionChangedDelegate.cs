using ZALNERO.REM.TestData;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Another session is shown.
    /// </summary>
    public delegate void SelectedSessionChangedDelegate(SessionData session);
}
