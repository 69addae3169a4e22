/*
 * Builds a WPF mesh that draws chosen grid lines of a surface curve as thin ribbons. BuildGeometry
 * stores the three axes. It then walks one x column with GetX for each entry of XIndexes, and one
 * y row with GetY for each entry of YIndexes. Each sample yields three scaled points: the point
 * itself and two points nudged a short distance toward its neighbours. The points are lifted
 * slightly in z, frozen and set as mesh positions, and GetIndexesTriangle joins consecutive
 * triples of each line into quads using the per-line segment counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Options;
using PointVectorConversions;
using ScaleTransforms;

namespace ZenveNo.PelviLio
{
    public class GridCurveOnSurface : Curve
    {
        #region Properties

        /// <summary>
        ///   Specifies, if the object is shown in 3D view.
        /// </summary>
        public override bool Visible
        {
            get
            {
                return _visible;
            }

            set
            {
                // Raises Update only when the value actually changes, so assigning the same value
                // again causes no redraw.
                if (_visible != value)
                {
                    _visible = value;
                    if (TriggerUpdate != null)
                    {
                        TriggerUpdate.Invoke(AxisChangeKind.Update);
                    }
                }
            }
        }

        /// <summary>
        /// Column indexes into the master curve's XData whose lines are drawn. It must be set
        /// before BuildGeometry, which enumerates it. Every assignment raises a Data change, even
        /// when the same array is assigned again.
        /// </summary>
        public int[] XIndexes
        {
            get
            {
                return _xIndexes;
            }
            set
            {
                _xIndexes = value;
                if (TriggerUpdate != null)
                {
                    TriggerUpdate.Invoke(AxisChangeKind.Data);
                }
            }
        }

        /// <summary>
        /// Row indexes into YData whose lines are drawn; the same rules as XIndexes apply.
        /// </summary>
        public int[] YIndexes
        {
            get
            {
                return _yIndexes;
            }
            set
            {
                _yIndexes = value;
                if (TriggerUpdate != null)
                {
                    TriggerUpdate.Invoke(AxisChangeKind.Data);
                }
            }
        }

        #endregion


        private readonly SurfaceCurve _masterCurve;
        private readonly GeometryModel3D _model;
        private readonly MeshGeometry3D _mesh;
        private readonly ModelVisual3D _visual;
        private int[] _xIndexes;
        private int[] _yIndexes;
        /// <summary>
        /// Mesh positions from the last BuildGeometry, three per sample. GetIndexesTriangle sizes
        /// and walks its index buffer from this collection.
        /// </summary>
        private Point3DCollection _orginPoints;
        /// <summary>
        /// Segment count per drawn line, in XIndexes then YIndexes order. Each count is the number
        /// of samples minus one, or -1 when a line yields no samples.
        /// </summary>
        private int[] _lineSizes;
        private bool _visible;
        /// <summary>
        /// Ribbon width factor; each side offset is 0.001 times this value in scaled axis space.
        /// </summary>
        private double _thickness;
        private Axis _xAxis;
        private Axis _yAxis;
        private Axis _zAxis;

        public GridCurveOnSurface(SurfaceCurve masterCurve)
        {
            _visual = new ModelVisual3D();
            _orginPoints = new Point3DCollection();
            _visible = true;
            _thickness = 1;
            _masterCurve = masterCurve;

            _mesh = new MeshGeometry3D();
            _model = new GeometryModel3D
            {
                Geometry = _mesh
            };
            // Material is set once here; the geometry itself is filled only by BuildGeometry.
            SetColor(Colors.DarkRed);
            _visual.Content = _model;
        }

        internal override ModelVisual3D GetVisual()
        {
            return _visual;
        }

        internal override void BuildGeometry(Axis xAxis, Axis yAxis, Axis zAxis)
        {
            // The axes must be stored before AddRange enumerates the lazy GetX and GetY sequences,
            // because ConvertPoint and ConvertVector read them during that enumeration.
            _xAxis = xAxis;
            _yAxis = yAxis;
            _zAxis = zAxis;
            var lineSizes = new List<int>();

            var data = new List<Point3D>();

            foreach (var xIndex in _xIndexes)
            {
                var offset = data.Count;
                data.AddRange(GetX(xIndex, _masterCurve));
                offset = data.Count - offset;
                // Each sample contributes three points, so 30 points give 10 samples and 9
                // segments, while an empty line gives -1.
                lineSizes.Add((offset / 3) - 1);
            }

            foreach (var yIndex in _yIndexes)
            {
                var offset = data.Count;
                data.AddRange(GetY(yIndex, _masterCurve));
                offset = data.Count - offset;
                lineSizes.Add((offset / 3) - 1);
            }

            // Lifts every point by 0.001 in z so the lines sit just above the surface they trace.
            var offsetV = new Vector3D(0, 0, 0.001);
            _orginPoints = new Point3DCollection(data.Select(point => point + offsetV));

            _lineSizes = lineSizes.ToArray();

            _orginPoints.Freeze();
            _mesh.Positions = _orginPoints;
            _mesh.TriangleIndices = GetIndexesTriangle();
        }

        /// <summary>
        /// Traces the row at y index x across every XData column, reading data[i, x]. It stops at
        /// the first NaN x value, or at once if the row's y value or the next row's y value is NaN.
        /// Neighbour rows are clamped, so on the last row the plus neighbour is the row itself and
        /// its offset point collapses onto the point.
        /// </summary>
        private IEnumerable<Point3D> GetY(int x, SurfaceCurve masterCurve)
        {
            var xVals = masterCurve.XData;

            var yVal = masterCurve.YData[x];
            var yValPlus = ClampIndex(x + 1, masterCurve.YData.Length);
            var yValMinus = ClampIndex(x - 1, masterCurve.YData.Length);

            var yValPlusDouble = masterCurve.YData[yValPlus];
            var yValMinusDouble = masterCurve.YData[yValMinus];

            var data = masterCurve.Data;
            for (var i = 0; i < masterCurve.XData.Length; i++)
            {
                var xValDouble = xVals[i];

                if (double.IsNaN(xValDouble))
                {
                    yield break;
                }

                if (double.IsNaN(yVal))
                {
                    yield break;
                }

                if (double.IsNaN(yValPlusDouble))
                {
                    yield break;
                }

                var pointValueCurrent = ConvertPoint(new Point3D(xValDouble, yVal, data[i, x]));

                var offsetVector = new Vector3D(xValDouble, yValPlusDouble, data[i, yValPlus]);
                offsetVector = ConvertVector(offsetVector);

                var offsetVectorMinus = new Vector3D(xValDouble, yValMinusDouble, data[i, yValMinus]);
                offsetVectorMinus = ConvertVector(offsetVectorMinus);

                // GetOffsetForm turns each converted neighbour into a direction by subtracting the
                // current point.
                var v1 = GetOffsetForm(pointValueCurrent, offsetVector);
                var v2 = GetOffsetForm(pointValueCurrent, offsetVectorMinus);

                // The order is minus offset, then point, then plus offset; GetIndexesTriangle
                // relies on this triple layout.
                yield return v2;
                yield return pointValueCurrent;
                yield return v1;
            }
        }

        /// <summary>
        /// Mirrors GetY: traces the column at x index x down every YData row, reading data[x, i]
        /// and offsetting toward columns x-1 and x+1.
        /// </summary>
        private IEnumerable<Point3D> GetX(int x, SurfaceCurve masterCurve)
        {
            var yVals = masterCurve.YData;

            var xVal = masterCurve.XData[x];
            var xValPlus = ClampIndex(x + 1, masterCurve.XData.Length);
            var xValMinus = ClampIndex(x - 1, masterCurve.XData.Length);

            var xValPlusDouble = masterCurve.XData[xValPlus];
            var xValMinusDouble = masterCurve.XData[xValMinus];

            var data = masterCurve.Data;
            for (var i = 0; i < masterCurve.YData.Length; i++)
            {
                var yValDouble = yVals[i];

                if (double.IsNaN(xVal))
                {
                    yield break;
                }

                if (double.IsNaN(yValDouble))
                {
                    yield break;
                }

                if (double.IsNaN(xValPlusDouble))
                {
                    yield break;
                }

                var pointValueCurrent = ConvertPoint(new Point3D(xVal, yValDouble, data[x, i]));

                var offsetVector = new Vector3D(xValPlusDouble, yValDouble, data[xValPlus, i]);
                offsetVector = ConvertVector(offsetVector);

                var offsetVectorMinus = new Vector3D(xValMinusDouble, yValDouble, data[xValMinus, i]);
                offsetVectorMinus = ConvertVector(offsetVectorMinus);

                var v1 = GetOffsetForm(pointValueCurrent, offsetVector);
                var v2 = GetOffsetForm(pointValueCurrent, offsetVectorMinus);

                yield return v2;
                yield return pointValueCurrent;
                yield return v1;
            }
        }

        /// <summary>
        /// Limits i to the range 0 to j-1. For example, with j = 5, an input of -1 gives 0, 3 gives
        /// 3 and 5 gives 4.
        /// </summary>
        private static int ClampIndex(int i, int j)
        {
            if (i < 0)
            {
                return 0;
            }
            if (i < j)
            {
                return i;
            }

            return j - 1;
        }

        /// <summary>
        /// Returns the point moved 0.001*_thickness toward the given position. For example, with
        /// thickness 1 and a neighbour straight along +x, the result is the point plus (0.001, 0,
        /// 0). A neighbour equal to the point has zero length, and Normalize would then yield NaN,
        /// so the point is returned unchanged.
        /// </summary>
        private Point3D GetOffsetForm(Point3D point, Vector3D offsetVector)
        {
            offsetVector -= PointVectorConverter.ToVector(point);

            if (offsetVector.Length == 0)
            {
                return point;
            }

            offsetVector.Normalize();
            offsetVector *= 0.001 * _thickness;
            return offsetVector + point;
        }

        private void SetColor(Color color)
        {
            // A black diffuse layer with an emissive colour shows the colour regardless of
            // lighting. Setting the same frozen group on the back face keeps the line visible from
            // both sides.
            var materialGroup = new MaterialGroup();
            materialGroup.Children.Add(new DiffuseMaterial(new SolidColorBrush(Colors.Black)));
            materialGroup.Children.Add(new EmissiveMaterial(new SolidColorBrush(color)));
            materialGroup.Freeze();
            _model.Material = materialGroup;
            _model.BackMaterial = materialGroup;
        }

        internal override void AttachToChart(Chart3D chart)
        {
        }

        internal override void UpdatePositions()
        {
        }

        internal override event ChangedHandler TriggerUpdate;

        /// <summary>
        /// Joins each sample triple to the next one within a line. Indices index..index+2 and
        /// index+3..index+5 form two side-by-side quads handed to SurfaceCurve.CreateRectangle.
        /// After a line's segments, index skips its final triple. A line with -1 segments added no
        /// points, so nothing is skipped for it.
        /// </summary>
        private System.Windows.Media.Int32Collection GetIndexesTriangle()
        {
            // The capacity is only a starting size for the collection.
            var result = new System.Windows.Media.Int32Collection(_orginPoints.Count * 6);
            var index = 0;
            foreach (var lineSize in _lineSizes)
            {
                for (var i = 0; i < lineSize; i++)
                {
                    SurfaceCurve.CreateRectangle(result, false, new[] { index, index + 3, index + 1, index + 4, index + 2, index + 5 });
                    index += 3;
                }

                if (lineSize >= 0)
                {
                    index += 3;
                }
            }

            result.Freeze();
            return result;
        }

        /// <summary>
        /// Converts the specified vector.
        /// </summary>
        /// <param name="vector">The vector.</param>
        private Point3D ConvertPoint(Point3D vector)
        {
            return AxisScaler.TransformPoint(_xAxis.GetAxisScale(), _yAxis.GetAxisScale(), _zAxis.GetAxisScale(), vector);
        }

        private Vector3D ConvertVector(Vector3D vector)
        {
            return AxisScaler.TransformVector(_xAxis.GetAxisScale(), _yAxis.GetAxisScale(), _zAxis.GetAxisScale(), vector);
        }
    }
}
