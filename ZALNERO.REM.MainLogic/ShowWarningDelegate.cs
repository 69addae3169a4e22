namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// A message the screen shows the user (e.g. the unit refusing a measurement).
    /// </summary>
    public delegate void ShowWarningDelegate(string text);
}
