namespace ZALNERO.HIT.MainUI
{
    /// <summary>
    /// The main screen's language support; the screen creates one and uses none of its members.
    /// </summary>
    public class LanguageSupport
    {
    }
}
