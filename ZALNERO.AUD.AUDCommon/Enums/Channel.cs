namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// An audiometer channel.
    /// </summary>
    public enum Channel
    {
        None,
        Channel1,
        Channel2,
        Left,
        Right
    }
}
