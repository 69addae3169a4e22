/*
 * Builds a line across a surface curve at one fixed X value, or at one fixed Y value when isXAxis
 * is false. Setting SliceValue interpolates linearly between the two neighbouring rows or columns
 * of the master curve's Data into slicePoints, then raises TriggerUpdate. BuildGeometry scales
 * those points with the three axes into renderPoints, and UpdatePositions hands them to the line.
 * The data therefore reaches the screen only after SliceValue, BuildGeometry and UpdatePositions
 * run in that order.
 */
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using ZenveNo.PelviLio.Tools3D;
using System.Linq;
using Options;

namespace ZenveNo.PelviLio
{
    public class SurfaceLineCurve : Curve
    {
        static bool IsDefined(double i) => !double.IsNaN(i);

        /// <summary>
        /// Only the leading non-NaN entries are searched, and they are expected to be ascending. A
        /// miss returns the insertion point, clamped to the last defined index. Example: j = {0,
        /// 10, NaN} gives 1 for i = 2.5, 1 for i = 20 and 0 for i = -5. With no defined entries, it
        /// returns 0.
        /// </summary>
        static int FindSliceIndex(double i, double[] j)
        {
            var defNum = j.Count(IsDefined);
            var index = System.Array.BinarySearch(j, 0, defNum, i);
            if (index < 0)
            {
                index = ~index;
                if (index == defNum && defNum > 0) index = defNum - 1;
            }

            return index;
        }

        /// <summary>
        /// Returns two neighbouring grid indices and linear weights that sum to 1. Example: grid
        /// {0, 10}, i = 2.5 gives upper 1, lower 0, wlow 0.75, wup 0.25.
        /// </summary>
        static void GetInterpolationWeights(double i, double[] j, out int lower, out int upper, out double wlow, out double wup)
        {
            upper = FindSliceIndex(i, j);
            lower = upper - 1;
            // Values at or below the first grid entry put all the weight on index 0.
            if (lower < 0)
            {
                lower = 0;
                wlow = 0.0;
                wup = 1.0;
                return;
            }

            // Past the last defined entry, the weights extrapolate. Example: grid {0, 10} and i =
            // 20 give upper 1, lower 0, wlow -1 and wup 2.
            var dx = j[upper] - j[lower];
            wlow = 1.0 - ((i - j[lower]) / dx);
            wup = 1.0 - ((j[upper] - i) / dx);
        }

        private readonly bool isXAxis;
        private SurfaceCurve masterCurve;
        public double Thickness { get => line.Thickness; set => line.Thickness = value; }

        public double SliceValue
        {
            set
            {
                var xAxisData = masterCurve.XData;
                var yAxisData = masterCurve.YData;
                var zData = masterCurve.Data;
                slicePoints.Clear();
                if (isXAxis)
                {
                    GetInterpolationWeights(value, xAxisData, out var lower, out var upper,
                        out var wlow, out var wup);
                    for (var i = 0; i < yAxisData.Length; i++)
                    {
                        // Data is indexed [x, y], so a fixed X keeps the first index and walks all
                        // Y entries.
                        var interpolated = (wlow * zData[lower, i]) + (wup * zData[upper, i]);
                        slicePoints.Add(new Point3D(value, yAxisData[i], interpolated));
                    }
                }
                else
                {
                    GetInterpolationWeights(value, yAxisData, out var lower, out var upper,
                        out var wlow, out var wup);
                    for (var i = 0; i < xAxisData.Length; i++)
                    {
                        var interpolated = (wlow * zData[i, lower]) + (wup * zData[i, upper]);
                        slicePoints.Add(new Point3D(xAxisData[i], value, interpolated));
                    }
                }
                // This only signals the change; the line changes once BuildGeometry and
                // UpdatePositions run.
                TriggerUpdate?.Invoke(AxisChangeKind.DataChanged);
            }
        }

        internal override System.Windows.Media.Media3D.ModelVisual3D GetVisual() => line;

        internal override void BuildGeometry(Axis xAxis, Axis yAxis, Axis zAxis)
        {
            // Each build replaces renderPoints with a new collection of axis-scaled points.
            renderPoints = new Point3DCollection(ScaleTransforms.AxisScaler
                .ScalePoints(xAxis.GetAxisScale(), yAxis.GetAxisScale(), zAxis.GetAxisScale(), slicePoints));
        }

        internal override void AttachToChart(Chart3D chart)
        {
        }

        internal override void UpdatePositions()
        {
            // Hiding clears the points the line currently holds instead of removing the line
            // visual.
            if (visible) line.Points = renderPoints;
            else line.Points.Clear();
        }

        private ZenveNo.PelviLio.Tools3D.LineContinuous line;
        private System.Collections.Generic.List<System.Windows.Media.Media3D.Point3D> slicePoints;
        private System.Windows.Media.Media3D.Point3DCollection renderPoints;
        private bool visible;
        public override bool Visible
        {
            get => visible;
            set
            {
                // The event fires only when the value really changes.
                if (visible == value) return;
                visible = value;
                TriggerUpdate?.Invoke(AxisChangeKind.VisibilityChanged);
            }
        }

        internal override event ChangedHandler TriggerUpdate;
        /// <summary>
        /// The curve starts visible as a black line of thickness 3, with no points until SliceValue
        /// is set.
        /// </summary>
        public SurfaceLineCurve(SurfaceCurve masterCurve, bool isXAxis)
        {
            line = new LineContinuous();
            slicePoints = new List<Point3D>();
            renderPoints = new Point3DCollection();
            visible = true;

            this.masterCurve = masterCurve;

            this.isXAxis = isXAxis;

            line.Color = Colors.Black;
            line.Thickness = 3.0;
        }
    }
}
