namespace ZALNERO.REM.TestUI
{
    /// <summary>
    /// A text of the REM information panel changed (the curve comment the user typed).
    /// </summary>
    public delegate void InfoTextHandler(string text);
}
