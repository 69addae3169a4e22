namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The reference microphones of the ears were swapped.
    /// </summary>
    public delegate void SwapReferenceMicrophoneChangedDelegate();
}
