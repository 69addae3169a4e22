using Options;

namespace ZenveNo.PelviLio
{
    /// <summary>
    /// Raised by an axis or a curve with what changed, so that Chart3D redoes the matching stages.
    /// </summary>
    internal delegate void ChangedHandler(AxisChangeKind kind);
}
