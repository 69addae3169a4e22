namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The groups the keypad editor lists the commands in.
    /// </summary>
    public enum CommandCatagories
    {
        Output,
        Input,
        Intensity,
        Frequency,
        Presentation,
        Store,
        Other
    }
}
