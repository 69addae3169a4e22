using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using GradientMaterials;
using Options;
using ScaleTransforms;
using TriangleOrdering;

namespace ZenveNo.PelviLio
{
    /// <summary>
    /// The surface plot: heights Data[x, y] over the grid XData by YData, drawn as a mesh of
    /// triangles whose colour follows the height along the Z axis through a gradient palette
    /// (low end of the Z axis the first colour, high end the last). A NaN in XData, YData or Data
    /// leaves that grid point out, and every cell touching it.
    /// </summary>
    public class SurfaceCurve : Curve
    {
        private readonly ModelVisual3D _visual = new ModelVisual3D();
        private readonly GeometryModel3D _model;
        private readonly MeshGeometry3D _mesh = new MeshGeometry3D();
        private GradientPalette _palette = new GradientPalette();
        private Color[] _colorMapping;
        private double _opacity = 1;
        private bool _visible = true;

        private double[] _xData;
        private double[] _yData;
        private double[,] _data;

        private Point3DCollection _positions = new Point3DCollection();
        private List<TriangleSortKey> _triangles = new List<TriangleSortKey>();

        public SurfaceCurve()
        {
            _model = new GeometryModel3D
            {
                Geometry = _mesh,
                Material = _palette.Material
            };
            _visual.Content = _model;
        }

        public double[] XData
        {
            get { return _xData; }
            set
            {
                _xData = value;
                TriggerUpdate?.Invoke(AxisChangeKind.Data);
            }
        }

        public double[] YData
        {
            get { return _yData; }
            set
            {
                _yData = value;
                TriggerUpdate?.Invoke(AxisChangeKind.Data);
            }
        }

        /// <summary>
        /// Indexed [x index, y index].
        /// </summary>
        public double[,] Data
        {
            get { return _data; }
            set
            {
                _data = value;
                TriggerUpdate?.Invoke(AxisChangeKind.Data);
            }
        }

        /// <summary>
        /// The colour stops, spread evenly from the low to the high end of the Z axis; their alpha
        /// is kept.
        /// </summary>
        public Color[] ColorMapping
        {
            get { return _colorMapping; }
            set
            {
                _colorMapping = value;
                _palette = new GradientPalette(value);
                _palette.Material.Brush.Opacity = _opacity;
                _model.Material = _palette.Material;
            }
        }

        public double Opacity
        {
            get { return _opacity; }
            set
            {
                _opacity = value;
                _palette.Material.Brush.Opacity = value;
            }
        }

        public override bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value)
                {
                    return;
                }
                _visible = value;
                TriggerUpdate?.Invoke(AxisChangeKind.Visibility);
            }
        }

        internal override event ChangedHandler TriggerUpdate;

        internal override ModelVisual3D GetVisual()
        {
            return _visual;
        }

        internal override void BuildGeometry(Axis xAxis, Axis yAxis, Axis zAxis)
        {
            // Until all three data sets are there the previous mesh stays.
            if (_xData == null || _yData == null || _data == null)
            {
                return;
            }
            AxisScaler xScale = xAxis.GetAxisScale();
            AxisScaler yScale = yAxis.GetAxisScale();
            AxisScaler zScale = zAxis.GetAxisScale();
            double zLow = zScale.Transform(zAxis.Min);
            double zHigh = zScale.Transform(zAxis.Max);

            int xCount = _xData.Length;
            int yCount = _yData.Length;
            // The position index of every grid point, -1 where a NaN leaves it out.
            var vertex = new int[xCount, yCount];
            var positions = new Point3DCollection(xCount * yCount);
            var textureCoordinates = new PointCollection(xCount * yCount);
            for (int i = 0; i < xCount; i++)
            {
                for (int j = 0; j < yCount; j++)
                {
                    double z = _data[i, j];
                    if (double.IsNaN(_xData[i]) || double.IsNaN(_yData[j]) || double.IsNaN(z))
                    {
                        vertex[i, j] = -1;
                        continue;
                    }
                    Point3D point = AxisScaler.TransformPoint(xScale, yScale, zScale, new Point3D(_xData[i], _yData[j], z));
                    vertex[i, j] = positions.Count;
                    positions.Add(point);
                    textureCoordinates.Add(_palette.GetPointAt((point.Z - zLow) / (zHigh - zLow)));
                }
            }

            // Each grid cell with four present corners becomes two triangles.
            var indices = new Int32Collection();
            for (int i = 0; i + 1 < xCount; i++)
            {
                for (int j = 0; j + 1 < yCount; j++)
                {
                    int[] corners = { vertex[i, j], vertex[i, j + 1], vertex[i + 1, j], vertex[i + 1, j + 1] };
                    if (corners[0] < 0 || corners[1] < 0 || corners[2] < 0 || corners[3] < 0)
                    {
                        continue;
                    }
                    CreateRectangle(indices, false, corners);
                }
            }
            var triangles = new List<TriangleSortKey>(indices.Count / 3);
            for (int k = 0; k + 2 < indices.Count; k += 3)
            {
                triangles.Add(new TriangleSortKey(indices[k], indices[k + 1], indices[k + 2]));
            }

            positions.Freeze();
            textureCoordinates.Freeze();
            _positions = positions;
            _triangles = triangles;
            _mesh.TextureCoordinates = textureCoordinates;
        }

        /// <summary>
        /// Orders the triangles by their depth in the chart's current view and draws the farthest
        /// first, so a see-through surface blends over what lies behind it; every triangle is
        /// drawn from both sides.
        /// </summary>
        internal override void AttachToChart(Chart3D chart)
        {
            foreach (TriangleSortKey triangle in _triangles)
            {
                triangle.ComputeSortKey(chart, _positions);
            }
            _triangles.Sort();
            var indices = new Int32Collection(_triangles.Count * 6);
            for (int k = _triangles.Count - 1; k >= 0; k--)
            {
                _triangles[k].AppendTriangleIndices(indices);
            }
            indices.Freeze();
            _mesh.TriangleIndices = indices;
        }

        /// <summary>
        /// Hiding empties the positions but keeps the built ones, so showing again needs no rebuild.
        /// </summary>
        internal override void UpdatePositions()
        {
            _mesh.Positions = _visible ? _positions : new Point3DCollection();
        }

        public UIElement CreateColorLegend(double maximum, double minimum, double interval, string label)
        {
            var legend = new ColorLegend(_palette.CreateLegendImage());
            legend.SetLegendBar(maximum, minimum, interval, label);
            return legend;
        }

        /// <summary>
        /// Adds the quads of a strip given as pairs of position indices (a0, b0, a1, b1, ...):
        /// each pair is joined to the next by two triangles. With bothSides each triangle is added
        /// a second time in the other winding, so it shows from behind as well.
        /// </summary>
        internal static void CreateRectangle(Int32Collection indices, bool bothSides, int[] strip)
        {
            for (int k = 0; k + 3 < strip.Length; k += 2)
            {
                AddTriangle(indices, bothSides, strip[k], strip[k + 2], strip[k + 1]);
                AddTriangle(indices, bothSides, strip[k + 1], strip[k + 2], strip[k + 3]);
            }
        }

        private static void AddTriangle(Int32Collection indices, bool bothSides, int first, int second, int third)
        {
            indices.Add(first);
            indices.Add(second);
            indices.Add(third);
            if (bothSides)
            {
                indices.Add(first);
                indices.Add(third);
                indices.Add(second);
            }
        }
    }
}
