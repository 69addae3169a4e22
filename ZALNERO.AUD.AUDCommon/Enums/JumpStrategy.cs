namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// How the tone test's start level jumps when the frequency changes.
    /// </summary>
    public enum JumpStrategy
    {
        Off,
        JumpPlus5dBOncePerKHz,
        JumpMinus5dBPerKHz
    }
}
