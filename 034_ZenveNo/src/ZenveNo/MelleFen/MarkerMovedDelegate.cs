using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Called when a marker has been moved, with its new position in data coordinates.
    /// </summary>
    public delegate void MarkerMovedDelegate(XYPoint position);
}
