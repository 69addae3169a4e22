namespace ZALNERO.HIT.TestUI
{
    /// <summary>
    /// The user finished editing a text.
    /// </summary>
    public delegate void delEditFinished(string text);
}
