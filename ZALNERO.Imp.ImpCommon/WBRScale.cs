namespace ZALNERO.Imp.ImpCommon
{
    /// <summary>
    /// Scale of the wideband reflex graphs.
    /// </summary>
    public enum WBRScale
    {
        Autoscale,
        AutoscaleSingle,
        Autoscale_All,
        _4,
        _50_mPa,
        _100_mPa,
        _150_mPa,
        _200_mPa
    }
}
