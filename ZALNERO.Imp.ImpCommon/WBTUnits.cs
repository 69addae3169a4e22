namespace ZALNERO.Imp.ImpCommon
{
    /// <summary>
    /// Units of the wideband tympanometry graphs.
    /// </summary>
    public enum WBTUnits
    {
        Absorbance,
        Mmho_ml,
        Ml_ml
    }
}
