using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Graph3DComparers;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.PelviLio.Tools3D;

namespace ZenveNo.PelviLio
{
    /// <summary>
    /// Builds the unit cube frame, its axes and labels, in normalized chart space from -0.5 to 0.5
    /// on each axis.
    /// </summary>
    public class CoordinateSystem
    {
        #region ------------------------------------ PRIVATE FIELDS ----------------------------------------
        private readonly Lines _lines; // Lines that represents the axes

        private double _axisThickness; // Axis thickness

        // Coordinate Settings
        private CoordianteSystemType _coordianteSystemType; //Coordinate System Type
        private Point3D _origo; //Origo of the Coordinate System
        private Vector3D _axisDirection; //Direction of the Coordinate System
        private Axis _xAxis;
        private Axis _yAxis;
        private Axis _zAxis;
        private readonly List<UIElement> _allLines; // List of all lines plotted onto the chart

        private readonly Point3D[] _cornerPoints; // List of all the eigth cornerpoints of the coordinate system

        // Sorting Method for points , used by Draw()
        private static readonly Point3DComparer CornerComparer = new Point3DComparer();
        private Chart3D _chart3D;
        #endregion


        #region ------------------------------------ PUBLIC METHODS ----------------------------------------
        /// <summary>
        /// Constructor for the coordinate system
        /// Represent all the cooridnate system lines to present the axes
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="type"></param>
        public CoordinateSystem(Chart3D chart, CoordianteSystemType type)
        {
            _lines = new Lines();
            _allLines = new List<UIElement>();

            _chart3D = chart;
            // Set defaults values
            _coordianteSystemType = type;
            // The origin sits at the cube's minimum corner, so the cube spans -0.5 to 0.5 on every
            // axis and is centred on the world origin.
            _origo = new Point3D(-0.5, -0.5, -0.5);

            // Calculate corner points of the coordinate system
            Vector3D xVector = new Vector3D(1, 0, 0),
                     yVector = new Vector3D(0, 1, 0),
                     zVector = new Vector3D(0, 0, 1);

            // The eight cube corners, ordered by bit pattern over x, y and z. Draw relies on this
            // array having the same order as the viewport points projected from it.
            _cornerPoints = new[]
                                {
                                    _origo, _origo + xVector, _origo + yVector, _origo + xVector + yVector, _origo + zVector,
                                    _origo + xVector + zVector, _origo + yVector + zVector, _origo + xVector + yVector + zVector
                                };
            // The first argument is the direction identifier given to each Axis; it is later
            // overwritten by DrawStartPoints through activeAxisYXZ.
            _xAxis = new Axis(Axis.AxisDirection.ZAxis, _origo, xVector, yVector, zVector);
            _yAxis =  new Axis(Axis.AxisDirection.YAxis, _origo, yVector, xVector, zVector);
            _zAxis =  new Axis(Axis.AxisDirection.ZAxis, _origo, zVector, xVector, yVector);

            _axisThickness = 1.0;
            
            RebuildUIElements();
        }

        /// <summary>
        /// Maintains a list of all lines needed to create axes and their values
        /// </summary>
        public IEnumerable<UIElement> UIElements
        {
            // Every read rebuilds the label list, so callers always get the current label blocks,
            // at the cost of rebuilding them on each access.
            get
            {
                RebuildUIElements();
                return _allLines;
            }
        }


        public Axis XAxis
        {
            get { return _xAxis; }
        }

        public Axis YAxis
        {
            get { return _yAxis; }
        }       
        
        public Axis ZAxis
        {
            get { return _zAxis; }
        }
        public Point3D Origo
        {
            get { return _origo; }
            set
            {
                var offset = value - _origo;
                _origo = value;
                for (var i = 0; i < _cornerPoints.Length; i++)
                {
                    _cornerPoints[i] += offset;
                }
                // The axes are moved, not rebuilt: the chart holds them and their settings.
                _xAxis.Move(offset);
                _yAxis.Move(offset);
                _zAxis.Move(offset);
                RebuildUIElements();
            }
        }

        /// <summary>
        /// Thickness of the axis
        /// </summary>
        public double AxisThikness
        {
            get { return _axisThickness; }
            set
            {
                _axisThickness = value;
                _lines.Thickness = value;
            }
        }

        internal Vector3D GetNormal()
        {
            return _axisDirection;
        }

        /// <summary>
        /// Stored normalized; a zero vector normalizes to NaN components.
        /// </summary>
        internal void SetNormal(Vector3D value)
        {
            _axisDirection = value;
            _axisDirection.Normalize();
        }

        /// <summary>
        /// Maintains a list of all lines needed to create 
        /// axes and their values
        /// </summary>
        internal void RebuildUIElements()
        {
            _allLines.Clear();
            _allLines.AddRange(_xAxis.EnumerateLabelBlocks());
            _allLines.AddRange(_yAxis.EnumerateLabelBlocks());
            _allLines.AddRange(_zAxis.EnumerateLabelBlocks());
        }

        public ModelVisual3D ModelVisual3D
        {
            get
            {
                return _lines;
            }
        }
        
        internal void Draw(Chart3D chart)
        {
            _chart3D = chart;

            // Corners are projected to viewport coordinates. Index i of points must match index i
            // of _cornerPoints, because the pairs built below depend on that.
            var points = _chart3D.ToViewportPoints(_cornerPoints).ToList();
            if (points.Any())
            {
                var sortedPoints = new List<Point3D[]>();
                for (var i = 0; i < points.Count; i++)
                {
                    sortedPoints.Add(new[]
                                         {
                                             points[i], _cornerPoints[i]
                                         });
                }
                // Each pair is sorted by its projected point first (Z, then Y, then X), with the
                // model corner used only to break ties. The first element is the corner with the
                // smallest projected Z.
                sortedPoints.Sort(CornerComparer);
                var start = sortedPoints.First()[1];
                // That first corner is excluded from every axis so that grid edges and labels are
                // not drawn through it. The remaining seven corners are used for label placement.
                _xAxis.ExcludePoint(start);
                _yAxis.ExcludePoint(start);
                _zAxis.ExcludePoint(start);
                sortedPoints.RemoveAt(0);
                var origo = _chart3D.ToViewportPoint(new Point3D(0, 0, 0));

                DrawPlot(start, sortedPoints, origo);
            }

                // Labels are updated even when no corners project, so they still follow the
                // current chart state.
                _xAxis.UpdateLabels(_chart3D);
                _yAxis.UpdateLabels(_chart3D);
                _zAxis.UpdateLabels(_chart3D);
            

        }
        #endregion

        #region ------------------------------------ PRIVATE METHODS ----------------------------------------

        /// <summary>
        /// Draws the Axis. Specify the axis type and start
        /// </summary>
        /// <param name="start">The start point that will be the origo(0,0,0)</param>
        /// <param name="sortedCornerPoints">All other axes points</param>
        /// <param name="origo">The chart origo</param>
        private void DrawPlot(Point3D start, List<Point3D[]> sortedCornerPoints, Point3D origo)
        {
            // ---- Draw Axes ---- //
            _lines.Points.Clear();
            _lines.Color = Color.FromArgb(255, 0, 0, 0);
            _lines.Thickness = _axisThickness;

            #region Axes Start
            DrawStartPoints(Axis.AxisDirection.XAxis, _xAxis, sortedCornerPoints, origo);
            DrawStartPoints(Axis.AxisDirection.YAxis, _yAxis, sortedCornerPoints, origo);
            DrawStartPoints(Axis.AxisDirection.ZAxis, _zAxis, sortedCornerPoints, origo);
            #endregion
        }

        /// <summary>
        /// Calculates start of the axes
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="activeAxis"></param>
        /// <param name="sortedCornerPoints"></param>
        /// <param name="origo"></param>
        private void DrawStartPoints(Axis.AxisDirection axis, Axis activeAxis, List<Point3D[]> sortedCornerPoints, Point3D origo)
        {
            // Sets which direction this axis is drawn as before its grid edges are collected,
            // since GetGridEdges and PositionLabels may depend on it.
            activeAxis.activeAxisYXZ = axis;

            foreach (var line in activeAxis.GetGridEdges())
            {
                _lines.Points.Add(line);
            }
            activeAxis.PositionLabels(activeAxis, sortedCornerPoints, origo);
        }
        #endregion
    }
}

namespace Graph3DComparers
{
    /// <summary>
    /// Sorts a list of 3d points
    /// </summary>
    internal class Point3DComparer : IComparer<Point3D>, IComparer<Point3D[]>
    {
        /// <summary>
        /// Sorts a list of 3d points
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(Point3D x, Point3D y)
        {
            var result = x.Z.CompareTo(y.Z);
            if (result != 0)
                return result;
            result = x.Y.CompareTo(y.Y);
            return result != 0 ? result : x.X.CompareTo(y.X);
        }

        /// <summary>
        /// Sorts a list of 3d point arrays
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(Point3D[] x, Point3D[] y)
        {
            // Points are compared element by element; on a shared prefix, the shorter array orders
            // first.
            for (var i = 0; i < System.Math.Min(x.Length, y.Length); i++)
            {
                var comparisonResult = Compare(x[i], y[i]);

                if (comparisonResult != 0)
                    return comparisonResult;
            }

            return x.Length.CompareTo(y.Length);
        }
    }
}
