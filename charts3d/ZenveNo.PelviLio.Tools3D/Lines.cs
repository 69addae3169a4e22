using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace ZenveNo.PelviLio.Tools3D
{
    /// <summary>
    /// Straight 3D line segments of a fixed width on screen: Points holds them as pairs (start,
    /// end). Each segment is a flat strip that is widened to Thickness pixels across its direction
    /// on screen; the strips are rebuilt while rendering whenever the view, the points, the colour
    /// or the thickness changed.
    /// </summary>
    public class Lines : ModelVisual3D
    {
        private readonly GeometryModel3D _model;
        private readonly MeshGeometry3D _mesh;
        private Point3DCollection _points;
        private Color _color;
        private double _thickness;
        private Matrix3D _visualToScreen;
        private bool _dirty;
        private bool _rendering;

        public Lines()
        {
            _mesh = new MeshGeometry3D();
            _model = new GeometryModel3D { Geometry = _mesh };
            Content = _model;
            Points = new Point3DCollection();
            Color = Colors.Black;
            _thickness = 1;
        }

        public Point3DCollection Points
        {
            get { return _points; }
            set
            {
                if (_points != null && !_points.IsFrozen)
                {
                    _points.Changed -= OnPointsChanged;
                }
                _points = value;
                if (_points != null && !_points.IsFrozen)
                {
                    _points.Changed += OnPointsChanged;
                }
                _dirty = true;
            }
        }

        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
                var material = new DiffuseMaterial(new SolidColorBrush(value));
                material.Freeze();
                _model.Material = material;
                _model.BackMaterial = material;
            }
        }

        /// <summary>
        /// Width in pixels.
        /// </summary>
        public double Thickness
        {
            get { return _thickness; }
            set
            {
                _thickness = value;
                _dirty = true;
            }
        }

        /// <summary>
        /// The number of segments and the index of the start point of segment i; the end point
        /// follows it. Here every two points make one segment.
        /// </summary>
        protected virtual int SegmentCount(int pointCount)
        {
            return pointCount / 2;
        }

        protected virtual int SegmentStart(int segment)
        {
            return segment * 2;
        }

        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);
            // Only a line in a viewport follows the rendering; a detached one lets go of the
            // static event.
            bool attached = VisualTreeHelper.GetParent(this) != null;
            if (attached && !_rendering)
            {
                CompositionTarget.Rendering += OnRendering;
                _rendering = true;
                _dirty = true;
            }
            else if (!attached && _rendering)
            {
                CompositionTarget.Rendering -= OnRendering;
                _rendering = false;
            }
        }

        private void OnPointsChanged(object sender, EventArgs e)
        {
            _dirty = true;
        }

        private void OnRendering(object sender, EventArgs e)
        {
            bool valid;
            Matrix3D visualToScreen = GetVisualToScreen(out valid);
            if (!valid || (!_dirty && visualToScreen == _visualToScreen))
            {
                return;
            }
            _visualToScreen = visualToScreen;
            _dirty = false;
            Rebuild();
        }

        /// <summary>
        /// This visual's own transforms up to the viewport, then the viewport's world-to-pixel
        /// transform.
        /// </summary>
        private Matrix3D GetVisualToScreen(out bool valid)
        {
            Matrix3D result = Matrix3D.Identity;
            DependencyObject current = this;
            while (current is Visual3D)
            {
                Transform3D transform = ((Visual3D)current).Transform;
                if (transform != null)
                {
                    result.Append(transform.Value);
                }
                current = VisualTreeHelper.GetParent(current);
            }
            result.Append(MathUtils.TryWorldToViewportTransform(current as Viewport3DVisual, out valid));
            return result;
        }

        private void Rebuild()
        {
            Matrix3D screenToVisual = _visualToScreen;
            if (!screenToVisual.HasInverse)
            {
                return;
            }
            screenToVisual.Invert();
            int count = _points == null ? 0 : Math.Max(SegmentCount(_points.Count), 0);
            var positions = new Point3DCollection(count * 4);
            var indices = new Int32Collection(count * 6);
            double halfThickness = _thickness / 2;
            for (int i = 0; i < count; i++)
            {
                int start = SegmentStart(i);
                Point3D startPoint = _points[start];
                Point3D endPoint = _points[start + 1];
                // The widening direction is taken on screen, so the strip faces the viewer.
                Vector3D direction = _visualToScreen.Transform(endPoint) - _visualToScreen.Transform(startPoint);
                direction.Z = 0;
                direction.Normalize();
                var delta = new Vector(-direction.Y * halfThickness, direction.X * halfThickness);
                int index = positions.Count;
                Widen(positions, startPoint, delta, screenToVisual);
                Widen(positions, endPoint, delta, screenToVisual);
                indices.Add(index);
                indices.Add(index + 2);
                indices.Add(index + 1);
                indices.Add(index + 2);
                indices.Add(index + 3);
                indices.Add(index + 1);
            }
            positions.Freeze();
            indices.Freeze();
            _mesh.Positions = positions;
            _mesh.TriangleIndices = indices;
        }

        /// <summary>
        /// Adds the point moved by delta pixels to either side on screen, both brought back into
        /// the visual's space. The offset is scaled by W so it survives the perspective divide.
        /// </summary>
        private void Widen(Point3DCollection positions, Point3D point, Vector delta, Matrix3D screenToVisual)
        {
            Point4D screen = _visualToScreen.Transform(new Point4D(point.X, point.Y, point.Z, 1));
            Point4D side1 = screen;
            Point4D side2 = screen;
            side1.X += delta.X * screen.W;
            side1.Y += delta.Y * screen.W;
            side2.X -= delta.X * screen.W;
            side2.Y -= delta.Y * screen.W;
            side1 = screenToVisual.Transform(side1);
            side2 = screenToVisual.Transform(side2);
            positions.Add(new Point3D(side1.X / side1.W, side1.Y / side1.W, side1.Z / side1.W));
            positions.Add(new Point3D(side2.X / side2.W, side2.Y / side2.W, side2.Z / side2.W));
        }
    }
}
