namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// Wave playback state.
    /// </summary>
    public enum PlayBackState
    {
        Stopped,
        Playing,
        Paused
    }
}
