namespace ZALNERO.Imp.ImpCommon
{
    /// <summary>
    /// Ear condition of a wideband absorbance predictor.
    /// </summary>
    public enum WBCondition
    {
        NONE
    }
}
