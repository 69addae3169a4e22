namespace ZALNERO.Imp.ImpCommon.Enums
{
    /// <summary>
    /// Colour gradients of the tympanogram and 3D views.
    /// </summary>
    public enum Gradient
    {
        Medium,
        blue_cloud
    }
}
