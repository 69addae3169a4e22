namespace REMCommon
{
    /// <summary>
    /// The loudspeaker (output) a REM test plays through.
    /// </summary>
    public enum Loudspeaker
    {
        dbRefLscenter,
        dbRefLssurroundleft,
        dbRefLssurroundright,
        dbRefLsultracenter,
        dbRefLslineoutleft,
        dbRefLslineoutright,
        dbRefLslineoutcenter,
        dbRefLstestbox
    }
}
