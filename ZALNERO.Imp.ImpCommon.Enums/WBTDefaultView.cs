namespace ZALNERO.Imp.ImpCommon.Enums
{
    /// <summary>
    /// View a wideband tympanometry test opens with.
    /// </summary>
    public enum WBTDefaultView
    {
        Combined
    }
}
