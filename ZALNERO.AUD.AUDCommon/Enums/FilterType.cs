namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// Filter of a speech channel.
    /// </summary>
    public enum FilterType
    {
        None,
        FreeFieldEqualizedHL
    }
}
