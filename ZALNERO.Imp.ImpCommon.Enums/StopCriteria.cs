namespace ZALNERO.Imp.ImpCommon.Enums
{
    /// <summary>
    /// How a reflex threshold search goes on after a finding.
    /// </summary>
    public enum StopCriteria
    {
        TypeASkipAndAdd
    }
}
