namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// How a speech level is given.
    /// </summary>
    public enum LevelMode
    {
        HL,
        SPL
    }
}
