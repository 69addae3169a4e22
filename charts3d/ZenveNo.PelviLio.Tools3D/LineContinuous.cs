namespace ZenveNo.PelviLio.Tools3D
{
    /// <summary>
    /// A polyline: each point is joined to the next one.
    /// </summary>
    public class LineContinuous : Lines
    {
        protected override int SegmentCount(int pointCount)
        {
            return pointCount - 1;
        }

        protected override int SegmentStart(int segment)
        {
            return segment;
        }
    }
}
