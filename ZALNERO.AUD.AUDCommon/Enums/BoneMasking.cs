namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The bone conductor's masking output: both ears, one side, or none.
    /// </summary>
    public enum BoneMasking
    {
        Off,
        Left,
        Right,
        Both
    }
}
