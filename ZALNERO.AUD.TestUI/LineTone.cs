namespace ZALNERO.AUD.TestUI
{
    /// <summary>
    /// A segment of a tone curve.
    /// </summary>
    public class LineTone : Line
    {
    }
}
