namespace ZALNERO.Imp.ImpCommon.Enums
{
    /// <summary>
    /// Device state a protocol was made in.
    /// </summary>
    public enum TitanSettingState
    {
        Unspecified
    }
}
