namespace mVCXltXNR8AP3Q2Zek
{
    /// <summary>
    /// A text of the REM information panel changed (the curve comment the user typed); the
    /// namespace is the one the REM screens (041) name.
    /// </summary>
    public delegate void InfoTextHandler(string text);
}
