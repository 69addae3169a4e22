namespace ZALNERO.Imp.ImpCommon.Enums
{
    /// <summary>
    /// Viewing angle of the wideband 3D view.
    /// </summary>
    public enum ViewingMode
    {
        Front
    }
}
