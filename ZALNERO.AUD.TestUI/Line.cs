namespace ZALNERO.AUD.TestUI
{
    /// <summary>
    /// One segment of a curve on the screen, from MoveTo to LineTo; while a curve is being laid
    /// out either end may still be missing (see LineCalculationArray).
    /// </summary>
    public class Line
    {
        public PointEx MoveTo { get; set; }

        public PointEx LineTo { get; set; }

        /// <summary>
        /// A copy of the same type holding the same end points.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public void Reset()
        {
            MoveTo = null;
            LineTo = null;
        }
    }
}
