/*
 * Builds a thin square-tube mesh that traces chosen rows and columns of a SurfaceCurve's sampled
 * grid, drawn as flat-coloured lines over the surface. BuildGeometry walks each selected X and Y
 * index and turns every valid sample into a ring of four points around the axis-scaled sample
 * position. It records a segment count per line, and CalculateTriangleIndices uses those counts to
 * join consecutive rings. UpdatePositions then shows the frozen points or hides them with an empty
 * collection. BuildGeometry must run first so the axes and points exist.
 */
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using PointVectorConversions;
using ScaleTransforms;
using Options;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace ZenveNo.PelviLio
{
    public class GridCurve : Curve
    {

        /// <summary>
        /// Half-width of the tube in scaled chart space; each ring corner sits this far from the
        /// sample centre.
        /// </summary>
        private const double Thickness = 0.0025;

        #region ModelVisual3D
        /// <summary>
        /// Source of the XData, YData and Data grid that every line samples.
        /// </summary>
        private readonly SurfaceCurve _masterCurve;

        private readonly GeometryModel3D _castBubble;
        private readonly MeshGeometry3D _castBubbleMesh;

        private readonly ModelVisual3D _visual = new ModelVisual3D();
        #endregion


        #region Data
        private Point3DCollection _meshPoints = new Point3DCollection();
        /// <summary>
        /// One entry per drawn line, holding its number of segments (rings minus one).
        /// </summary>
        private int[] _counts;

        /// <summary>
        /// Positions in XData whose constant-X lines are drawn; YIndexes does the same for YData.
        /// </summary>
        private int[] _xIndexes;
        private int[] _yIndexes;
        #endregion

        private bool _visible = true;
        /// <summary>
        /// Scales both the tube width and the TopPoint offset; it stays 1 here.
        /// </summary>
        private double _multiplyer = 1;

        /// <summary>
        /// Set by BuildGeometry and read by GetChange for axis scaling.
        /// </summary>
        private Axis _xAxis;
        private Axis _yAxis;
        private Axis _zAxis;

        #region X & Y Indexes
        public int[] XIndexes
        {
            get
            {
                return _xIndexes;
            }
            set
            {
                _xIndexes = value;
                // Raises a Patch update on every assignment, even if the same array is assigned
                // again.
                TriggerUpdate?.Invoke(AxisChangeKind.Patch);
            }
        }
        public int[] YIndexes
        {
            get
            {
                return _yIndexes;
            }
            set
            {
                _yIndexes = value;
                TriggerUpdate?.Invoke(AxisChangeKind.Patch);
            }
        }
        #endregion

        #region Construct
        public GridCurve(SurfaceCurve masterCurve)
        {
            _masterCurve = masterCurve;
            _castBubbleMesh = new MeshGeometry3D();
            _castBubble = new GeometryModel3D
            {
                Geometry = _castBubbleMesh,
            };
            // Material is set once; only positions and indices change later.
            SetColor(Colors.Black);
            _visual.Content = _castBubble;
        }
        #endregion

        internal override ModelVisual3D GetVisual()
        {
            return _visual;
        }

        /// <summary>
        /// Returns early and leaves the previous mesh in place while indexes or master data are
        /// missing.
        /// </summary>
        internal override void BuildGeometry(Axis xAxis, Axis yAxis, Axis zAxis)
        {
            if (_xIndexes == null || _yIndexes == null)
            {
                return;
            }

            if (_masterCurve.XData == null || _masterCurve.YData == null || _masterCurve.Data == null)
            {
                return;
            }

            // Stored before the generators run because GetChange reads these fields, and AddRange
            // enumerates each generator at once.
            _xAxis = xAxis;
            _yAxis = yAxis;
            _zAxis = zAxis;

            var counts = new List<int>();
            var pointsCollection = new List<Point3D>();
            var normalsCollection = new List<Vector3D>();
            for (var i = 0; i < _xIndexes.Length; i++)
            {
                var count = pointsCollection.Count;
                pointsCollection.AddRange(CalculateXFixedGridCurve(_xIndexes[i], _masterCurve));
                count = pointsCollection.Count - count;
                // Example: 3 valid samples give 12 points, so 12/4 - 1 = 2 segments; a line with
                // no points gives -1.
                counts.Add((count / 4) - 1);
            }

            for (var i = 0; i < _yIndexes.Length; i++)
            {
                var count = pointsCollection.Count;
                pointsCollection.AddRange(CalculateYFixedGridCurve(_yIndexes[i], _masterCurve));
                count = pointsCollection.Count - count;
                counts.Add((count / 4) - 1);
            }

            _meshPoints = new Point3DCollection(pointsCollection);
            _counts = counts.ToArray();
            // Frozen so the same instance can be assigned as Positions by UpdatePositions.
            _meshPoints.Freeze();
            _castBubbleMesh.TriangleIndices = CalculateTriangleIndices();
        }

        /// <summary>
        /// Walks along X at the fixed YData[index], with Data indexed as [x, y].
        /// </summary>
        private IEnumerable<Point3D> CalculateYFixedGridCurve(int index, SurfaceCurve masterCurve)
        {
            var xData = masterCurve.XData;
            var yValue = masterCurve.YData[index];
            var zData = masterCurve.Data;
            for (var i = 0; i < masterCurve.XData.Length; i++)
            {
                var masterPoint = xData[i];
                // The line stops at the first NaN, so the rest of that row is not drawn.
                if (double.IsNaN(masterPoint) || double.IsNaN(yValue))
                {
                    break;
                }

                var center = GetChange(new Point3D(masterPoint, yValue, zData[i, index]));
                // Offsets are added after axis scaling, so the tube keeps the same width whatever
                // the axis ranges.
                var top = AdjustPoint(new Vector3D(0, 0, 1));
                var right = AdjustPoint(new Vector3D(0, 1, 0));
                // Corners go round the ring in a fixed order; the index strip relies on corner k
                // of one ring matching corner k of the next.
                yield return center + top;
                yield return center + right;
                yield return center - top;
                yield return center - right;
            }
        }

        private IEnumerable<Point3D> CalculateXFixedGridCurve(int index, SurfaceCurve masterCurve)
        {
            var yData = masterCurve.YData;
            var xValue = masterCurve.XData[index];
            var zData = masterCurve.Data;
            for (var i = 0; i < masterCurve.YData.Length; i++)
            {
                var masterPoint = yData[i];
                if (double.IsNaN(xValue) || double.IsNaN(masterPoint))
                {
                    break;
                }

                var center = GetChange(new Point3D(xValue, masterPoint, zData[index, i]));
                var top = AdjustPoint(new Vector3D(0, 0, 1));
                var right = AdjustPoint(new Vector3D(1, 0, 0));
                yield return center + right;
                yield return center + top;
                yield return center - right;
                yield return center - top;
            }
        }
        /// <summary>
        /// Example: the unit Z vector becomes (0, 0, 0.0025) with the multiplier at 1.
        /// </summary>
        private Vector3D AdjustPoint(Vector3D point)
        {
            return point * _multiplyer * Thickness;
        }

        /// <summary>
        /// Rings are stored in groups of four consecutive points, so ring r of the mesh starts at
        /// index 4r.
        /// </summary>
        private Int32Collection CalculateTriangleIndices()
        {
            var collection = new Int32Collection(_meshPoints.Count * 6);
            var index0 = 0;
            foreach (var count in _counts)
            {
                for (var i = 0; i < count; i++)
                {
                    // Walks corners 0-3 of the current ring against the next ring and repeats
                    // corner 0 at the end, so the side surface closes.
                    SurfaceCurve.CreateRectangle(collection, false, new[] { index0, index0 + 4, index0 + 1, index0 + 5, index0 + 2, index0 + 6, index0 + 3, index0 + 7, index0, index0 + 4 });
                    index0 += 4;
                }

                // Steps past the last ring of a line so the next line does not join onto it; an
                // empty line (count -1) has no ring to skip.
                if (count >= 0)
                {
                    index0 += 4;
                }
            }

            collection.Freeze();
            return collection;
        }

        /// <summary>
        /// Clamps num into 0..count-1. For example, (-2, 4) gives 0 and (7, 4) gives 3. If count is
        /// 0, any num of 0 or more gives -1.
        /// </summary>
        private static int FilterCounts(int num, int count)
        {
            return num < 0 ? 0 : num < count ? num : count - 1;
        }

        /// <summary>
        /// Treats normal as a target position and moves point 0.001 times the multiplier towards
        /// it; if the target equals the point, the point is returned unchanged.
        /// </summary>
        private Point3D TopPoint(Point3D point, Vector3D normal)
        {
            normal -= PointVectorConverter.ToVector(point);
            if (normal.Length == 0)
            {
                return point;
            }

            normal.Normalize();
            normal *= 0.001 * _multiplyer;
            return normal + point;
        }

        internal override void AttachToChart(Chart3D chart)
        {
        }

        /// <summary>
        /// Hiding keeps the triangle indices and only swaps in an empty position set.
        /// </summary>
        internal override void UpdatePositions()
        {
            if (_visible)
            {
                _castBubbleMesh.Positions = _meshPoints;
            }
            else
            {
                _castBubbleMesh.Positions = new Point3DCollection();
            }
        }

        public override bool Visible
        {
            get => _visible;
            set
            {
                // Raises no update when the value does not change.
                if (_visible == value)
                {
                    return;
                }

                _visible = value;
                TriggerUpdate?.Invoke(AxisChangeKind.Visibility);
            }
        }

        #region Set 

        internal override event ChangedHandler TriggerUpdate;


        #endregion

        #region Colors
        private void SetColor(Color color)
        {
            // The black diffuse layer takes no colour from lighting, so the emissive colour shows
            // flat. The same frozen material is used on both faces.
            var modelGroup = new MaterialGroup();
            modelGroup.Children.Add(new DiffuseMaterial(new SolidColorBrush(Colors.Black)));
            modelGroup.Children.Add(new EmissiveMaterial(new SolidColorBrush(color)));

            modelGroup.Freeze();
            _castBubble.Material = modelGroup;
            _castBubble.BackMaterial = modelGroup;
        }
        #endregion

        #region Axis Conversion
        /// <summary>
        /// Maps a data point into scaled chart space using the three axes stored by BuildGeometry.
        /// </summary>
        private Point3D GetChange(Point3D point)
        {
            return AxisScaler.TransformPoint(_xAxis.GetAxisScale(), _yAxis.GetAxisScale(), _zAxis.GetAxisScale(), point);
        }

        private Vector3D GetChange(Vector3D vector)
        {
            return AxisScaler.TransformVector(_xAxis.GetAxisScale(), _yAxis.GetAxisScale(), _zAxis.GetAxisScale(), vector);
        }
        #endregion
    }
}
