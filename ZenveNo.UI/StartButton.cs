namespace ZenveNo.UI
{
    /// <summary>
    /// The button that starts and stops a measurement.
    /// </summary>
    public class StartButton : Button
    {
    }
}
