namespace ZenveNo.GeneralSuiteAndModuleInterface
{
    /// <summary>
    /// A point of a curve or chart in data coordinates. A mutable value type: callers build curves
    /// in arrays and lists and set X and Y one at a time.
    /// </summary>
    public struct XYPoint
    {
        public double X;
        public double Y;

        public XYPoint(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
