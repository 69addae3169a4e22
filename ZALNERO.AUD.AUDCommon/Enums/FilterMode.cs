namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// How the unit's output filters shape the signal.
    /// </summary>
    public enum FilterMode
    {
        Linear,
        FF_Equiv,
        Non_Linear
    }
}
