/*
 * A WinForms control that plots curves and markers over one or more coordinate systems, drawing
 * through a Direct3D renderer and falling back to GDI when Direct3D cannot render. Curves and
 * markers sit in lists sorted by a double key, and RebuildCoordinateSystems derives the coordinate
 * systems and axes from them each time layout runs. A change sets the volatile uiChanged flag and
 * invalidates. OnPaint then repeats ComputeLayout, which sizes the axis margins, and
 * InvalidateRect, which fixes the plot rectangle, maps the axes, places curve text markers and
 * updates each item, until a pass leaves the flag clear; only then does it render. Mouse handlers
 * track a hovered marker and an active marker that follows the pointer while dragged or locked to
 * the mouse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using ZenveNo.GeneralSuiteAndModuleInterface;
using Microsoft.DirectX;
using System.ComponentModel;
using System.Threading;
using Charting.Labels;
using Charts.Rendering.Gdi;
using Direct3DRendering;
using Rendering.Gdi;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Representation of a chart, where 2-dimensional curves can be displayed together.
    /// </summary>
    public class Chart : UserControl
    {
        private const int DefaultSpacing = 5;

        /// <summary>
        /// One Direct3D host is shared by every Chart instance. Its ResourcesChanged event is
        /// subscribed only while a chart has a parent, and every chart that hits a DirectX error
        /// reports it here through SetFailed.
        /// </summary>
        internal static readonly Direct3DRenderHost direct3DSupport = new Direct3DRenderHost();

        /// <summary>
        /// The renderer used for layout and drawing. It is normally gdiRenderer or
        /// direct3DRenderer, but OnPaint and RenderForPrint swap in a temporary GDI renderer and
        /// restore the previous one afterwards.
        /// </summary>
        private Graphics2.DrawingStrategy activeRenderer;
        /// <summary>
        /// Set by OnResize and InvalidateAll when either client dimension is zero; while it is set,
        /// RenderLine skips drawing.
        /// </summary>
        private bool sizeIsEmpty;
        /// <summary>
        /// Stays false until the first full layout finishes, so RenderLine draws nothing before
        /// axis margins and the plot rectangle exist.
        /// </summary>
        private bool layoutDone;

        /// <summary>
        /// Created by InitializeTitleLabel. While it is null, ComputeLayout and InvalidateRect
        /// return at once; ReleaseResources sets it back to null.
        /// </summary>
        private ChartLabel titleLabel;

        /// <summary>
        /// Copied into titleLabel only at the start of ComputeLayout, so a new title appears after
        /// the next layout pass.
        /// </summary>
        private string titleText;

        /// <summary>
        /// Curves and markers are kept in ascending order of their double keys. Rendering follows
        /// this order, and a key of zero or more marks where grid lines are drawn among the curves.
        /// </summary>
        private readonly SortedList<double, Curve> curves;
        private readonly SortedList<double, Marker> markers;

        /// <summary>
        /// Placeholder line curve with a single point at (0,0) on zero-range axes. It supplies the
        /// axes, grid and layout whenever no real curve has been added.
        /// </summary>
        private Curve emptyCurve;

        /// <summary>
        /// Maps each coordinate system in use to the number of curves and markers that use it. It
        /// is rebuilt from scratch by RebuildCoordinateSystems.
        /// </summary>
        protected Dictionary<CoordinateSystem, int> coordSystems;

        /// <summary>
        /// Distinct X and Y axes of the coordinate systems in use. They are deduplicated by
        /// Contains and sorted after each rebuild.
        /// </summary>
        private readonly List<Axis> xAxes;
        private readonly List<Axis> yAxes;

        /// <summary>
        /// Dirty flag for layout. Setters and add/remove calls raise it, ComputeLayout clears it at
        /// the start of each pass, and the layout loops keep running until a pass ends with it
        /// still clear.
        /// </summary>
        protected volatile bool uiChanged;

        /// <summary>
        /// Pixel margins worked out by ComputeLayout and read by NewCoordinateSystem(Rectangle) to
        /// shrink the client area down to the plot rectangle.
        /// </summary>
        private int axisBottomSpace;
        private int axisTopSpace;
        private int axisLeftSpace;
        private int axisRightSpace;

        /// <summary>
        /// Turning coordinate systems off zeroes all four axis margins in ComputeLayout and leaves
        /// out the axis attach/detach steps when rendering.
        /// </summary>
        private bool showCoordinateSystems;
        private bool showGridLines;

        /// <summary>
        /// The marker under the pointer, for the enter and leave notifications sent from
        /// GraphMouseMove.
        /// </summary>
        private Marker hoveredMarker;
        /// <summary>
        /// The marker being dragged, or the marker locked to the mouse when markerLockedToMouse is
        /// set. GraphMouseMove moves it to the pointer position.
        /// </summary>
        private Marker activeMarker;

        /// <summary>
        /// The two persistent renderers. The GDI one is built without a Graphics and relies on
        /// double buffering; the Direct3D one comes from the shared host.
        /// </summary>
        private readonly Graphics2.DrawingStrategy gdiRenderer;
        private readonly Graphics2.DrawingStrategy direct3DRenderer;

        /// <summary>
        /// The plot rectangle after aspect-ratio fitting, copied from the renderer after layout and
        /// handed back to it before each paint.
        /// </summary>
        private Rectangle coordinateRectangle;
        /// <summary>
        /// A value of -1 on any side means that side is sized automatically from the axes; any
        /// other value replaces the computed margin for that side.
        /// </summary>
        private Padding customMargin;
        private Font titleFont;
        /// <summary>
        /// When true, markers are laid out and drawn before the curves, so the curves are painted
        /// over them.
        /// </summary>
        private bool curvesInFront;
        /// <summary>
        /// While set, the active marker is not cleared on mouse up or click and keeps following the
        /// pointer on every mouse move.
        /// </summary>
        private bool markerLockedToMouse;
        /// <summary>
        /// The plot rectangle before aspect-ratio fitting; CalculateElementSize sizes elements from
        /// it.
        /// </summary>
        private Rectangle graphRectangle;

        private IContainer components;
        private PictureBox titlePictureBox;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Chart()
        {
            // All collections are created before anything else runs, because DefaultStyleMethod
            // and RebuildCoordinateSystems read them further down in this constructor.
            curves = new SortedList<double, Curve>();
            markers = new SortedList<double, Marker>();
            coordSystems = new Dictionary<CoordinateSystem, int>();
            xAxes = new List<Axis>();
            yAxes = new List<Axis>();

            showCoordinateSystems = true;

            showGridLines = true;
            customMargin = new Padding(-1);
            // The font family name comes from the message catalog rather than a literal.
            titleFont = new Font(MessageCatalog.GetString(264), 14f, FontStyle.Regular);
            gdiRenderer = new GdiChartRenderer(null);
            direct3DRenderer = direct3DSupport.CreateDrawingStrategy();
            // Direct3D is chosen first. GraphForceSetDirectXNow below switches to GDI if the
            // shared host cannot render.
            activeRenderer = direct3DRenderer;
            titleText = MessageCatalog.GetString(308);

            // Locking this matches the locks in the mouse handlers and in the ForceGdiDrawing
            // setter, so control setup does not interleave with them.
            lock (this)
            {
                InitializeComponent();
                MouseClick += GraphMouseClick;
                ResizeRedraw = true;
            }

            GraphForceSetDirectXNow();
            // DefaultStyleMethod calls NewCoordinateSystem, which reads activeRenderer, so it has
            // to run after the renderers are chosen.
            DefaultStyleMethod();
            // The title label is created last. Until this point ComputeLayout and InvalidateRect
            // return early because titleLabel is null.
            InitializeTitleLabel();
            Disposed += DisposeChart;

            // Forces a full layout on the first paint.
            uiChanged = true;
        }

        public Rectangle CoordinateRectangle
        {
            // Valid only after a layout pass has run in OnPaint or OnResize; before that it is an
            // empty rectangle.
            get { return coordinateRectangle; }
        }

        /// <summary>
        /// Title text.
        /// </summary>
        [Description("Title text")]
        [Category("Appearance")]
        public string TitleText
        {
            get { return titleText; }
            set
            {
                titleText = value;
                uiChanged = true;
                Invalidate();
            }
        }

        [Category("Appearance")]
        [Description("Custom Margin")]
        public Padding CustomMargin
        {
            get { return customMargin; }
            set
            {
                customMargin = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Title text color.
        /// </summary>
        [Category("Appearance")]
        [Description("Title text color")]
        public Color TitleTextColor
        {
            // Reads and writes go straight to the label's style, so these accessors need
            // titleLabel to exist.
            get { return titleLabel.Style().TextColor; }
            set
            {
                titleLabel.Style().TextColor = value;
                uiChanged = true;
                Invalidate();
            }
        }
        
        /// <summary>
        /// Title font.
        /// </summary>
        [Category("Appearance")]
        [Description("Title font")]
        public Font TitleTextFont
        {
            get { return titleFont; }
            set
            {
                titleFont = value;
                // Both the cached font and the label style are updated, because
                // InitializeTitleLabel reapplies titleFont if the label is ever recreated.
                titleLabel.Style().Font = titleFont;
                uiChanged = true;
                Invalidate();
            }
        }

        /// <summary>
        /// Display coordinate system.
        /// </summary>
        [Description("Display coordinate system")]
        [Category("Appearance")]
        public bool ShowCoordinateSystems
        {
            get { return showCoordinateSystems; }
            set
            {
                showCoordinateSystems = value;
                // This setter also switches grid lines to the same value. To show axes without
                // grid lines, set ShowGridLines after this property.
                showGridLines = value;
                UpdateUi();
            }
        }

        /// <summary>
        /// Display grid lines.
        /// </summary>
        [Category("Appearance")]
        [Description("Display grid lines")]
        public bool ShowGridLines
        {
            get { return showGridLines; }
            set
            {
                showGridLines = value;
                UpdateUi();
            }
        }

        /// <summary>
        /// Display curves in front.
        /// </summary>
        [Category("Appearance")]
        [Description("Display curves in front")]
        public bool CurvesInFront
        {
            get { return curvesInFront; }
            set
            {
                curvesInFront = value;
                UpdateUi();
            }
        }

        /// <summary>
        /// The marker that should be locked to the mouse.
        /// </summary>
        public Marker LockMarkerToMouse
        {
            // Returns null whenever no lock is in place, even if a marker is active because of a
            // drag.
            get { return markerLockedToMouse == false ? null : activeMarker; }
            set
            {
                // The old lock is always released first. Passing null or a marker that was never
                // added leaves nothing locked.
                activeMarker = null;
                markerLockedToMouse = false;
                if (!markers.ContainsValue(value)) return;
                markerLockedToMouse = true;
                activeMarker = value;
            }
        }

        /// <summary>
        /// Check if a marker has been added.
        /// </summary>
        /// <param name="marker">The marker.</param>
        public bool MarkerExist(Marker marker)
        {
            // Uses the list's default equality comparison, unlike CurveExist, which compares with
            // the != operator.
            return markers.ContainsValue(marker);
        }

        /// <summary>
        /// The graph border rectangle.
        /// </summary>
        public Rectangle GraphRectangle
        {
            get
            {
                return graphRectangle;
            }
        }

        /// <summary>
        /// Title picture.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        public Image TitlePicture {
            set
            {
                titlePictureBox.Image = value;
            }
        }

        /// <summary>
        /// Check if a curve has been added.
        /// </summary>
        /// <param name="curve">The curve.</param>
        public bool CurveExist(Curve curve)
        {
            foreach (Curve c in curves.Values)
            {
                if (c != curve) continue;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get all coordinate systems available in this curve.
        /// </summary>
        public CoordinateSystem[] CoordinateSystems
        {
            get
            {
                // Returns a snapshot of the keys in the dictionary's enumeration order. Callers
                // such as GetXPositionForFrequency rely on this order to pick the first match.
                var ret = new CoordinateSystem[coordSystems.Values.Count];
                coordSystems.Keys.CopyTo(ret, 0);
                return ret;
            }
        }

        /// <summary>
        /// If this value is true, it will draw using the GDI instead of Direct X.
        /// </summary>
        public bool ForceGdiDrawing
        {
            // True whenever the active renderer is not the Direct3D one, including while a
            // temporary GDI renderer is swapped in during paint or print.
            get { return !ReferenceEquals(activeRenderer, direct3DRenderer); }
            set
            {
                lock (this)
                {
                    // Switching to GDI happens only when Direct3D is active. Switching back
                    // requires the Direct3D renderer to report that it can render. GDI drawing
                    // uses the control's double buffering, and Direct3D drawing turns it off.
                    if (value)
                    {
                        // Use GDI
                        if (ReferenceEquals(activeRenderer, direct3DRenderer) && !ReferenceEquals(activeRenderer, gdiRenderer))
                        {
                            activeRenderer = gdiRenderer;
                            DoubleBuffered = true;
                            uiChanged = true;
                            Invalidate();
                        }
                    }
                    else
                    {
                        // If we can, switch to Direct X
                        if (direct3DRenderer.CanRender && !ReferenceEquals(activeRenderer, direct3DRenderer))
                        {
                            activeRenderer = direct3DRenderer;
                            DoubleBuffered = false;
                            uiChanged = true;
                            Invalidate();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add a curve to the chart.
        /// </summary>
        /// <param name="curve">The curve to add.</param>
        public void AddCurve(Curve curve)
        {
            lock (curves)
            {
                // The default key is one more than the current count. After a removal this can
                // collide with an existing key, which the overload then nudges upward.
                AddCurve(curves.Count + 1, curve);
            }
        }

        /// <summary>
        /// Add a curve to the chart.
        /// </summary>
        /// <param name="sortingKey">Sorting key.</param>
        /// <param name="curve">The curve to add.</param>
        public void AddCurve(double sortingKey, Curve curve)
        {
            lock (curves)
            {
                // Duplicate keys are shifted up by 0.00001 until they are free. For example, with
                // keys 1, 2 and 4, adding at 4 stores the curve at 4.00001.
                while (curves.ContainsKey(sortingKey))
                    sortingKey += 0.00001;
                curves.Add(sortingKey, curve);
                // The text marker is registered automatically only for curves whose type is
                // exactly LineCurve, and only once.
                if (curve.GetType() == typeof(LineCurve) && ((LineCurve)curve).TextMarkerVisible && !MarkerExist(((LineCurve)curve).CurveTextMarker))
                    AddMarker(((LineCurve)curve).CurveTextMarker);
            }
            // UpdateTextManaging runs over every curve, not just the one added, so each visible
            // line-curve text marker goes through ChangeHiddenProp(false) again.
            uiChanged = true;
            UpdateTextManaging();
        }
        
        /// <summary>
        /// Updates the text markers of the line curves that show one.
        /// </summary>
        private void UpdateTextManaging()
        {
            foreach (Curve c in curves.Values)
            {
                if (!(c is LineCurve) || !((LineCurve)c).TextMarkerVisible) continue;
                ((LineCurve)c).CurveTextMarker.ChangeHiddenProp(false);
            }
        }

        /// <summary>
        /// Remove a curve from the chart.
        /// </summary>
        /// <param name="curve">The curve to remove.</param>
        public void RemoveCurve(Curve curve)
        {
            // A null curve is ignored. A curve that is not in the list still has RemoveMarkers
            // called and raises uiChanged, but the list is unchanged.
            if (curve == null)
                return;
            lock (curves)
            {
                curve.RemoveMarkers();
                var idx = curves.IndexOfValue(curve);
                if (idx >= 0) curves.RemoveAt(idx);
            }
            uiChanged = true;
        }

        /// <summary>
        /// Add a marker to the chart.
        /// </summary>
        /// <param name="marker">The marker to add.</param>
        public void AddMarker(Marker marker)
        {
            AddMarker(markers.Count + 1, marker);
        }

        /// <summary>
        /// Add a marker to the chart.
        /// </summary>
        /// <param name="sortingKey">Sorting key.</param>
        /// <param name="marker">The marker to add.</param>
        public void AddMarker(double sortingKey, Marker marker)
        {
            lock (markers)
            {
                while (markers.ContainsKey(sortingKey))
                    sortingKey += 0.00001;
                markers.Add(sortingKey, marker);
            }
            uiChanged = true;
            // Adding any marker re-runs text-marker placement against the active renderer, because
            // placement avoids overlapping the CurveTextMarkers of other curves.
            CurveTextForTextCurve(activeRenderer);
        }

        /// <summary>
        /// Remove a marker from the chart.
        /// </summary>
        /// <param name="marker">The marker to remove.</param>
        public void RemoveMarker(Marker marker)
        {
            lock (markers)
            {
                // If the removed marker was being dragged or locked, the drag state is reset so
                // the mouse handlers stop moving a marker that is gone.
                if (marker == activeMarker)
                {
                    activeMarker = null;
                    markerLockedToMouse = false;
                }
                var idx = markers.IndexOfValue(marker);
                if (idx >= 0) markers.RemoveAt(idx);
            }
            uiChanged = true;
        }

        /// <summary>
        /// Remove all items from the graph.
        /// </summary>
        public void ClearAll()
        {
            lock (curves)
            {
                // Clearing does not raise uiChanged or invalidate. The empty placeholder curve
                // appears after the next layout triggered elsewhere.
                curves.Clear();
            }
            lock (markers)
            {
                markers.Clear();
            }
        }

        /// <summary>
        /// Create a new curve.
        /// </summary>
        /// <typeparam name="T">The type of curve.</typeparam>
        public T NewCurve<T>() where T : Curve
        {
            // Types are matched exactly, so a subclass of a listed curve type reaches the
            // exception. The new curve is bound to this chart but is not displayed until it is
            // passed to AddCurve.
            if (typeof(T) == typeof(LineCurve))
                return (T)(object)new LineCurve(this);
            if (typeof(T) == typeof(BarCurve))
                return (T)(object)new BarCurve(this);
            if (typeof(T) == typeof(FilledCurve))
                return (T)(object)new FilledCurve(this);
            if (typeof(T) == typeof(PointsCurve))
                return (T)(object)new PointsCurve(this);
            if (typeof(T) == typeof(TextCurve))
                return (T)(object)new TextCurve(this);
            if (typeof(T) == typeof(FilledCurveExtended))
                return (T)(object)new FilledCurveExtended(this);
            if (typeof(T) == typeof(BoxCurve))
                return (T)(object)new BoxCurve(this);

            throw new NotImplementedException(MessageCatalog.GetString(334));
        }

        /// <summary>
        /// Create a new LineMarker.
        /// </summary>
        public LineMarker NewLineMarker(bool positionMoveable, LineMarkerType lineMarkerType)
        {
            // MoveableX passes positionMoveable as the X flag with Y fixed; MoveableY does the
            // opposite. Any other type throws.
            switch (lineMarkerType)
            {
                case LineMarkerType.MoveableX:
                    return new LineMarker(this, lineMarkerType, positionMoveable, false);
                case LineMarkerType.MoveableY:
                    return new LineMarker(this, lineMarkerType, false, positionMoveable);
                default:
                    throw new ArgumentException(MessageCatalog.GetString(396));
            }
        }

        /// <summary>
        /// Create a new PointMarker.
        /// </summary>
        public PointMarker NewPointMarker(bool xMovable, bool yMoveable, ContentAlignment alignment)
        {
            return new PointMarker(this, xMovable, yMoveable, alignment);
        }

        /// <summary>
        /// Create a new BitmapMarker.
        /// </summary>
        public BitmapMarker NewBitmapMarker(Bitmap bitmap, bool xMovable, bool yMoveable, ContentAlignment alignment)
        {
            return new BitmapMarker(this, bitmap, xMovable, yMoveable, alignment);
        }

        /// <summary>
        /// Create a new TextMarker.
        /// </summary>
        public TextMarker NewTextMarker(bool xMovable, bool yMoveable, ContentAlignment alignment)
        {
            return new TextMarker(this, xMovable, yMoveable, alignment);
        }

        /// <summary>
        /// Create a new coordinate system.
        /// </summary>
        public CoordinateSystem NewCoordinateSystem()
        {
            var ret = new CoordinateSystem(this);
            // The new system starts with the renderer's current plot rectangle. Before the first
            // layout this is whatever rectangle the renderer holds at that point. InvalidateRect
            // later overwrites it.
            ret.SetCoordRect(activeRenderer.CoordinateRectangle);
            return ret;
        }

        /// <summary>
        /// Create a new graph axis
        /// </summary>
        /// <param name="isXAxis">If the Axis is the XAxis, else it will be the YAxis.</param>
        /// <returns>The new graph axis, that should be attached to a CoordinateSystem.</returns>
        public Axis NewAxis(bool isXAxis)
        {
            return new Axis(this, isXAxis);
        }

        /// <summary>
        /// Update the UI.
        /// </summary>
        public void UpdateUi()
        {
            uiChanged = true;
            Invalidate();
            // ChartUpdated is raised synchronously, before the deferred repaint happens.
            if (ChartUpdated != null)
            {
                ChartUpdated();
            }
        }
        /// <summary>
        /// Autoplaces all Y axes on each side of the graph
        /// </summary>
        public void AutoPlaceYAxes()
        {
            // The rebuild ensures yAxes reflects the current curves and markers and their sorted
            // order before sides are assigned.
            RebuildCoordinateSystems();
            // Axes are sent alternately left and right in sorted order, so three visible axes get
            // Left, Right, Left. An axis whose line is hidden but whose text is shown still takes
            // a side and moves the alternation on; fully invisible axes are skipped.
            bool left = true;
            foreach (Axis a in yAxes)
            {
                if (a.AxisPlacement != Placement.Invisible)
                {
                    if (left)
                    {
                        a.AxisPlacement = Placement.Left;
                        a.TextPlacementSide = Placement.Left;
                    }
                    else
                    {
                        a.AxisPlacement = Placement.Right;
                        a.TextPlacementSide = Placement.Right;
                    }
                    a.TextPlacement = Placement.Floating;
                    left = !left;
                }
                else if (a.TextPlacement != Placement.Invisible)
                {
                    if (left)
                    {
                        a.TextPlacement = Placement.Left;
                        a.TextPlacementSide = Placement.Left;
                    }
                    else
                    {
                        a.TextPlacement = Placement.Right;
                        a.TextPlacementSide = Placement.Right;
                    }
                    left = !left;
                }
            }
        }

        /// <summary>
        /// Invalidate all contents in the Graph, forces it to redraw during next OnPaint cycle.
        /// </summary>
        public void InvalidateAll()
        {
            // Unlike OnPaint, this runs one InvalidateRect pass without recomputing the axis
            // margins in ComputeLayout, and it does not paint.
            activeRenderer.ClientRectangle = ClientRectangle;
            if (Size.Width == 0 || Size.Height == 0)
                sizeIsEmpty = true;
            else
                sizeIsEmpty = false;
            try
            {
                InvalidateRect(activeRenderer);
                if (GraphIdleEvent != null) GraphIdleEvent();
            }
            catch (Microsoft.DirectX.Direct3D.OutOfVideoMemoryException)
            {
                // A video-memory or DirectX failure is reported to the shared host. On the next
                // OnPaint or OnResize, GraphForceSetDirectXNow falls back to GDI if the Direct3D
                // renderer then reports it cannot render.
                direct3DSupport.SetFailed(true);
            }
            catch (DirectXException)
            {
                direct3DSupport.SetFailed(true);
            }
        }

        /// <summary>
        /// Get all the tics location.
        /// </summary>
        /// <param name="points">List of the tic locations in screen coordinates.</param>
        public void GetXAxisTicLocation(out IList<int> points)
        {
            // Exactly one coordinate system must be in use; zero or several throw. With no curves,
            // that one system is the placeholder's.
            if (coordSystems == null || coordSystems.Keys.Count == 0) throw new Exception(MessageCatalog.GetString(452));
            if (coordSystems.Keys.Count > 1) throw new Exception(MessageCatalog.GetString(514));
            var coordSyst = CoordinateSystems[0];

            points = coordSyst.XAxis.TicXScreenPositions;
        }

        /// <summary>
        /// Render this graph.
        /// </summary>
        /// <param name="content"></param>
        /// <param name="clientRectangle"></param>
        public void RenderForPrint(Graphics content, Rectangle clientRectangle)
        {
            // The screen renderer is replaced by a temporary GDI renderer on the given Graphics.
            // Layout repeats until stable, the content is rendered, and then the previous renderer
            // is restored.
            var oldRenderTarget = activeRenderer;
            activeRenderer = new GdiVertexRenderer(content);
            activeRenderer.ClientRectangle = clientRectangle;
            do
            {
                ComputeLayout(activeRenderer);
            } while (uiChanged);
            layoutDone = true;
            RenderLine(activeRenderer);
            // Marking the layout dirty makes the next screen paint recompute margins for the
            // on-screen size instead of reusing the print layout.
            uiChanged = true;
            activeRenderer.Dispose();
            activeRenderer = oldRenderTarget;
        }

        /// <summary>
        /// Calculate the new coordinate space in pixels. That is, the size of the drawn square.
        /// </summary>
        /// <param name="initialRectangle">The limits of the graph.</param>
        public Size CalculateCoordinateSpace(Rectangle initialRectangle)
        {
            // The return value is the space taken by margins. For example, a 546×353 area that
            // leaves a 456×293 plot rectangle returns 90×60.
            ComputeLayout(activeRenderer);
            Rectangle newRect = NewCoordinateSystem(initialRectangle);
            return new Size(initialRectangle.Width - newRect.Width, initialRectangle.Height - newRect.Height);
        }

        /// <summary>
        /// Calculate the new coordinate space.
        /// </summary>
        /// <param name="initialRectangle">The functional area of the chart.</param>
        private Rectangle NewCoordinateSystem(Rectangle initialRectangle)
        {
            // Margins are taken from the last ComputeLayout run; this method only applies them.
            // Example with automatic margins, a 20-pixel title and a single system whose first X
            // axis shows its unit text: topSpace = 20+5+5 = 30. With bottom 20, left 40 and right
            // 50 from ComputeLayout, a 546×353 client gives X 40, width 546-90 = 456, Y 30, height
            // 353-30-30 = 293.
            RebuildCoordinateSystems();
            Rectangle coordinateRect = initialRectangle;
            int topSpace = 0;
            // An empty or null title takes no space at the top unless the axes need it.
            if (titleLabel.Text() != null && titleLabel.Text() != "")
            {
                if (customMargin.Top == -1)
                    topSpace = titleLabel.TextHeight() + 5 + 5;
                else
                    topSpace = customMargin.Top;
            }
            if (showCoordinateSystems)
            {
                // The title and the top axis space overlap instead of adding up, so only the
                // larger of the two is reserved.
                topSpace = Math.Max(topSpace, axisTopSpace);
                if (customMargin.Bottom == -1)
                    coordinateRect.Height -= axisBottomSpace + 10;
                else
                    coordinateRect.Height -= customMargin.Bottom;
                if (customMargin.Left == -1)
                    coordinateRect.X += axisLeftSpace;
                else
                    coordinateRect.X += customMargin.Left;
                int maxRightWidth = axisRightSpace;
                int leftWidth = axisLeftSpace;
                if (customMargin.Left != -1)
                    leftWidth = customMargin.Left;
                if (customMargin.Right != -1)
                    maxRightWidth = customMargin.Right;
                // With several coordinate systems only half the right margin is removed from the
                // width.
                if (coordSystems.Count > 1)
                    coordinateRect.Width -= maxRightWidth / 2 + leftWidth;
                else
                {
                    // When the first X axis hides its unit text, an automatic right margin gets 5
                    // extra pixels, and the left width is subtracted only for a custom left
                    // margin.
                    if (xAxes.Count > 0 && xAxes[0].UnitTextPosition == UnitTextPlacement.Invisible)
                    {
                        if (customMargin.Right == -1)
                            maxRightWidth += 5;
                        coordinateRect.Width -= maxRightWidth;
                        if (customMargin.Left != -1)
                            coordinateRect.Width -= leftWidth;
                    }
                    else
                        coordinateRect.Width -= maxRightWidth + leftWidth;
                }
            }
            // A top-placed X axis needs its space on top of topSpace, which is why axisTopSpace
            // can be counted twice here.
            int topAxisOffset = 0;
            if (HasTopAxis())
                topAxisOffset = axisTopSpace;
            coordinateRect.Y += topSpace + topAxisOffset;
            coordinateRect.Height -= topSpace + topAxisOffset;
            return coordinateRect;
        }

        /// <summary>
        /// Measure the size of the chart elements vs pixels.
        /// Used for custom drawing, e.g. setting correct line width relative to the size.
        /// </summary>
        /// <returns>Screen pixels.</returns>
        protected int CalculateElementSize()
        {
            return CalculateElementSize(6);
        }
        /// <summary>
        /// Measure the size of the chart elements vs pixels.
        /// Used for custom drawing, e.g. setting correct line width relative to the size.
        /// </summary>
        /// <param name="min">Min number of pixels.</param>
        /// <returns>Screen pixels.</returns>
        protected int CalculateElementSize(int min)
        {
            return CalculateElementSize(min, 13);
        }
        /// <summary>
        /// Measure the size of the chart elements vs pixels.
        /// Used for custom drawing, e.g. setting correct line width relative to the size.
        /// </summary>
        /// <param name="min">Min number of pixels.</param>
        /// <param name="max">Max number of pixels.</param>
        /// <returns>Screen pixels.</returns>
        protected int CalculateElementSize(int min, int max)
        {
            // Integer division by 80 means every 80 pixels of the shorter side adds one pixel. For
            // a 400×300 graph: 300/80 = 3, plus the default minimum 6 gives 9, which lies inside
            // 6..13. A 1000-pixel shorter side gives 12+6 = 18, which is clamped to 13.
            int base_ = Math.Min(GraphRectangle.Width, GraphRectangle.Height);
            double size = base_ / 80 + min;
            if (size < min)
                return min;
            if (size > max)
                return max;
            return (int)size;
        }


        /// <summary>
        /// Occurs when the chart is clicked with the mouse.
        /// </summary>
        public event ChartMouseClickedDelegate ChartMouseClickedEvent;
        /// <summary>
        /// Occurs when the display is idle, e.g. when additional scaling can be added.
        /// </summary>
        public event GraphIdleDelegate GraphIdleEvent;
        /// <summary>
        /// Occurs when the chart has been updated.
        /// </summary>
        public event ChartUpdatedEvent ChartUpdated;

        /// <summary>
        /// The shared Direct X support.
        /// </summary>
        internal Direct3DRenderHost GetDirect3DSupport()
        {
            return direct3DSupport;
        }

        /// <summary>
        /// Whether more than one curve has been added.
        /// </summary>
        internal bool HasMultipleCurves()
        {
            return curves.Count > 1;
        }

        /// <summary>
        /// Is the UI Changed
        /// </summary>
        internal bool IsUiChanged()
        {
            return uiChanged;
        }

        /// <summary>
        /// Set uichange to true if value is true
        /// </summary>
        internal void SetUiChanged(bool value)
        {
            // False is ignored, so callers can only raise the flag; ComputeLayout is the only
            // place it is cleared.
            if (!value) return;
            uiChanged = true;
            Invalidate();
        }

        /// <summary>
        /// This method prepares the axis for drawing
        /// </summary>
        internal void RebuildCoordinateSystems()
        {
            // Everything is rebuilt on each call, so removed curves and markers drop out of the
            // axis lists without any extra bookkeeping.
            coordSystems.Clear();
            xAxes.Clear();
            yAxes.Clear();

            // With no curves, only the placeholder's system and axes are used, and markers are not
            // counted.
            if (curves.Count == 0)
            {
                var c = emptyCurve.CoordinateSystem;
                coordSystems.Add(c, 1);
                xAxes.Add(c.XAxis);
                yAxes.Add(c.YAxis);
                return;
            }

            lock (curves)
            {
                foreach (Curve c in curves.Values)
                {
                    CoordinateSystem cs = c.CoordinateSystem;
                    // An axis with pending changes marks every curve or marker on it as changed,
                    // so their CheckUpdateUi in InvalidateRect picks up the new scale.
                    if (cs.XAxis.HasPendingChanges() || cs.YAxis.HasPendingChanges())
                        c.SetUiChanged(true);
                    if (coordSystems.ContainsKey(cs))
                        coordSystems[cs]++;
                    else
                        coordSystems.Add(cs, 1);
                    if (!xAxes.Contains(cs.XAxis))
                        xAxes.Add(cs.XAxis);
                    if (!yAxes.Contains(cs.YAxis))
                        yAxes.Add(cs.YAxis);
                }
            }
            lock (markers)
            {
                foreach (Marker marker in markers.Values)
                {
                    CoordinateSystem cs = marker.CoordinateSystem;
                    if (cs.XAxis.HasPendingChanges() || cs.YAxis.HasPendingChanges())
                        marker.SetUiChanged(true);
                    if (coordSystems.ContainsKey(cs))
                        coordSystems[cs]++;
                    else
                        coordSystems.Add(cs, 1);
                    if (!xAxes.Contains(cs.XAxis))
                        xAxes.Add(cs.XAxis);
                    if (!yAxes.Contains(cs.YAxis))
                        yAxes.Add(cs.YAxis);
                }
            }
            // Both axis lists are sorted with the Axis type's own ordering. AutoPlaceYAxes and the
            // margin loops in ComputeLayout see the axes in this order.
            xAxes.Sort();
            yAxes.Sort();
        }

        internal void InitializeTitleLabel()
        {
            titleLabel = new ChartLabel(this, null);
            titleLabel.Style().Font = titleFont;
            // The bottom-centre alignment goes with the anchor set in InvalidateRect: horizontal
            // centre of the plot, 5 pixels above its top. The label has no border, fill or shadow
            // colour.
            titleLabel.Style().SetTextAlignment(ContentAlignment.BottomCenter);
            titleLabel.Style().TextColor = Color.Black;
            titleLabel.Style().SetWidgetBorderColor(Color.Empty);
            titleLabel.Style().FillColor = Color.Empty;
            titleLabel.Style().ShadowColor = Color.Empty;
        }

        internal Graphics2.DrawingStrategy GetActiveRenderer()
        {
            return activeRenderer;
        }

        /// <summary>
        /// Check if top axis is being used
        /// </summary>
        internal bool HasTopAxis()
        {
            // Used to push the plot rectangle and the title down by the top axis space.
            foreach (Axis a in xAxes)
            {
                if (a.AxisPlacement != Placement.Top) continue;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides which side of the title the picture box is placed on in InvalidateRect: Left
        /// uses one offset, and every other value uses the other.
        /// </summary>
        public EarSide Earside { get; set; }
        
        /// <summary>
        /// Called when the background should be drawn.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Called when the chart is to be drawn on the screen.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // If the active renderer cannot render, the fallback swaps to the persistent GDI
            // renderer before anything is drawn.
            GraphForceSetDirectXNow();
            // When even that renderer cannot render, a throwaway GDI renderer bound to this
            // paint's Graphics is used and disposed at the end.
            bool oneTimeRenderer = !activeRenderer.CanRender;
            var oldRenderer = activeRenderer;
            if (oneTimeRenderer)
            {
                activeRenderer = new GdiChartRenderer(e.Graphics);
                // After a one-time paint, the GDI renderer is restored rather than the Direct3D
                // one.
                if (ReferenceEquals(oldRenderer, direct3DRenderer)) oldRenderer = gdiRenderer;
            }

            activeRenderer.ClientRectangle = ClientRectangle;
            activeRenderer.CoordinateRectangle = coordinateRectangle;

            // The second check covers the case where even the throwaway renderer cannot draw. The
            // early return skips base.OnPaint and the restore of oldRenderer.
            if (!activeRenderer.CanRender)
                return;

            try
            {
                base.OnPaint(e);

                // Layout repeats until a pass ends without anything raising uiChanged again, so
                // the values that render reads are consistent with each other.
                while (uiChanged)
                    ComputeLayout(activeRenderer);

                coordinateRectangle = activeRenderer.CoordinateRectangle;
                layoutDone = true;
                RenderLine(activeRenderer);
            }
            catch (Microsoft.DirectX.Direct3D.Direct3DXException)
            {
                direct3DSupport.SetFailed(true);
            }

            if (oneTimeRenderer)
            {
                activeRenderer.Dispose();
            }

            // The persistent renderer is restored even when a Direct3D exception was caught above.
            activeRenderer = oldRenderer;
        }

        /// <summary>
        /// Called when the chart has been resized.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            GraphForceSetDirectXNow();
            activeRenderer.ClientRectangle = ClientRectangle;

            if (Size.Width == 0 || Size.Height == 0)
                sizeIsEmpty = true;
            else
                sizeIsEmpty = false;

            try
            {
                // A resize runs a single layout pass rather than the loop used in OnPaint. Because
                // ResizeRedraw is set, a repaint follows and finishes the layout if needed.
                ComputeLayout(activeRenderer);
                coordinateRectangle = activeRenderer.CoordinateRectangle;

                if (GraphIdleEvent != null) GraphIdleEvent();
            }
            catch (Microsoft.DirectX.Direct3D.OutOfVideoMemoryException)
            {
                direct3DSupport.SetFailed(true);
            }
            catch (DirectXException)
            {
                direct3DSupport.SetFailed(true);
            }
        }

        /// <summary>
        /// Find a marker at a certain point in screen coordinates.
        /// Used for mouse drag detect.
        /// </summary>
        private Marker FindMarkerAt(Point scPoint)
        {
            // The first marker in sort-key order whose HitTest accepts the point wins, so markers
            // with lower keys take priority where they overlap.
            lock (markers)
            {
                foreach (Marker m in markers.Values)
                {
                    if (!m.HitTest(scPoint))
                        continue;
                    return m;
                }
            }
            return null;
        }

        private void UpdateCursor(Marker mark)
        {
            // While a marker is locked to the mouse, or for a marker that cannot move, the cursor
            // is left unchanged.
            if (mark == null || markerLockedToMouse)
                return;
            var xMoveable = mark.XPositionMoveable;
            var yMoveable = mark.YPositionMoveable;
            if (!xMoveable && !yMoveable)
                return;
            // Free markers get the four-way cursor, X-only markers the horizontal one, and Y-only
            // markers the vertical one.
            if (xMoveable && yMoveable)
            {
                Cursor.Current = Cursors.SizeAll;
                return;
            }
            Cursor.Current = xMoveable ? Cursors.SizeWE : Cursors.SizeNS;
        }

        /// <summary>
        /// Called when the mouse moves over the chart.
        /// </summary>
        private void GraphMouseMove(object sender, MouseEventArgs e)
        {
            lock (this)
            {
                lock (markers)
                {
                    // Nothing happens without markers, including cursor updates.
                    if (markers.Count > 0)
                    {
                        // When the pointer leaves the hovered marker, only the leave notification
                        // fires on that move. A marker newly under the pointer gets its enter
                        // notification on the following move, because the other branch runs only
                        // while no marker is hovered.
                        if (hoveredMarker != null)
                        {
                            if (FindMarkerAt(e.Location) != hoveredMarker)
                            {
                                hoveredMarker.OnMouseLeave(hoveredMarker, new EventArgs());
                                hoveredMarker = null;
                            }
                        }
                        else
                        {
                            hoveredMarker = FindMarkerAt(e.Location);
                            if (hoveredMarker != null)
                                hoveredMarker.OnMouseEnter(hoveredMarker, new EventArgs());
                        }

                        // An active marker, whether dragged or locked, follows the pointer on
                        // every move and forces a repaint.
                        if (activeMarker != null)
                        {
                            activeMarker.ScreenPosition = e.Location;
                            UpdateCursor(activeMarker);
                            Invalidate();
                        }
                        else
                        {
                            UpdateCursor(FindMarkerAt(e.Location));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when the mouse button click happens on the chart.
        /// </summary>
        private void GraphMouseClick(object sender, MouseEventArgs e)
        {
            lock (this)
            {
                // A click goes to the marker that is already active, otherwise to the marker under
                // the pointer. The chart-level event is raised only when no marker takes the
                // click.
                if (activeMarker == null)
                    activeMarker = FindMarkerAt(e.Location);
                if (activeMarker != null)
                    activeMarker.OnMouseClicked(activeMarker, e);
                else if (ChartMouseClickedEvent != null)
                    ChartMouseClickedEvent(this, e);
                // Unless a marker is locked, the active marker is dropped after every click.
                if (!markerLockedToMouse)
                    activeMarker = null;
            }
        }

        /// <summary>
        /// Called when the mouse button pressed on the chart.
        /// </summary>
        private void GraphMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag, and a locked marker keeps its place as the
            // active marker. Every button is then forwarded to whatever marker is active.
            if (e.Button == MouseButtons.Left)
            {
                lock (this)
                {
                    if (!markerLockedToMouse)
                        activeMarker = FindMarkerAt(e.Location);
                    if (activeMarker != null)
                        UpdateCursor(activeMarker);
                }
            }
            lock (this)
            { 
                if (activeMarker != null)
                    activeMarker.OnMouseDown(activeMarker, e);
            }
        }

        /// <summary>
        /// Called when the mouse button up happens on the chart.
        /// </summary>
        private void GraphMouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the left button ends an unlocked drag before forwarding, so in that case
            // the marker gets no OnMouseUp. Locked markers and other buttons still receive it.
            if (e.Button == MouseButtons.Left)
            {
                lock (this)
                {
                    if (!markerLockedToMouse)
                        activeMarker = null;
                }
            }
            lock (this)
            {
                if (activeMarker != null)
                    activeMarker.OnMouseUp(activeMarker, e);
            }
        }

        /// <summary>
        /// Manage the control, i.e. axis reconfiguration, size reconfiguration etc.
        /// </summary>
        internal void ComputeLayout(Graphics2.DrawingStrategy renderer)
        {
            // During construction, before InitializeTitleLabel runs, layout is skipped.
            if (titleLabel == null)
                return;
            // The flag is cleared before the work rather than after, so changes raised while this
            // pass runs trigger another pass in the callers' loops.
            uiChanged = false;
            titleLabel.Text(titleText);
            RebuildCoordinateSystems();
            if (showCoordinateSystems)
            {
                // The automatic right margin starts at 50 pixels, the top at 10, and the left at
                // 30 further down. A custom margin replaces the matching default.
                int scaleWidth = 50;
                if (customMargin.Right != -1)
                    scaleWidth = customMargin.Right;
                bool haveRightScale = false;

                int extraTop = 10;
                axisBottomSpace = 5;
                axisTopSpace = 5;
                // With an automatic top margin, the top is at least the thickest Y axis. When the
                // title picture box is taller than 10 pixels, each iteration ends by setting
                // extraTop to its height, so the picture height wins.
                if (customMargin.Top == -1)
                    foreach (Axis ax in yAxes)
                    {
                        extraTop = Math.Max(extraTop, ax.GetTotalThickness());
                        if (titlePictureBox != null && 10 < titlePictureBox.Height)
                            extraTop = titlePictureBox.Height;
                    }
                else
                {
                    extraTop = customMargin.Top;
                }
                // Each X axis adds its label space to the running top and bottom totals, which
                // start at 5. Axes with visible unit text also widen the right margin to their own
                // thickness when that margin is automatic.
                foreach (Axis x in xAxes)
                {
                    x.AllocateLabelSpace(ref axisTopSpace, ref axisBottomSpace, 5);
                    if (x.UnitTextPosition == UnitTextPlacement.Invisible)
                    {
                        haveRightScale = true;
                    }
                    else
                    {
                        if (customMargin.Right == -1)
                            scaleWidth = Math.Max(scaleWidth, x.GetTotalThickness());
                    }
                }
                // Totals at or below the floor are raised to it; otherwise the starting 5 is taken
                // back off. For example, a bottom total of 27 becomes 22, and one of 8 becomes 10.
                if (axisBottomSpace <= 10)
                {
                    axisBottomSpace = 10;
                }
                else
                {
                    axisBottomSpace -= 5;
                }
                if (axisTopSpace <= extraTop)
                {
                    axisTopSpace = extraTop;
                }
                else
                {
                    axisTopSpace -= 5;
                }
                int delLeft = 30;
                if (customMargin.Left != -1)
                    delLeft = customMargin.Left;
                axisLeftSpace = 5;
                axisRightSpace = 5;
                // The Y axes fill the left and right totals the same way. The left floor is 30
                // pixels or the custom left margin.
                foreach (Axis x in yAxes)
                {
                    x.AllocateLabelSpace(ref axisLeftSpace, ref axisRightSpace, 5);
                }
                if (axisLeftSpace <= delLeft)
                {
                    axisLeftSpace = delLeft;
                }
                else
                {
                    axisLeftSpace -= 5;
                }
                // If any X axis hides its unit text, the right margin is exactly scaleWidth,
                // whatever the Y axes asked for.
                if (!haveRightScale)
                {
                    if (axisRightSpace <= scaleWidth)
                    {
                        axisRightSpace = scaleWidth;
                    }
                    else
                    {
                        axisRightSpace -= 5;
                    }
                }
                else
                {
                    axisRightSpace = scaleWidth;
                }
            }
            else
            {
                // Without coordinate systems the plot fills the area left after the title.
                axisBottomSpace = 0;
                axisTopSpace = 0;
                axisLeftSpace = 0;
                axisRightSpace = 0;
            }
            // Every layout pass ends by recomputing the plot rectangle and updating all items
            // against it.
            InvalidateRect(renderer);
        }

        /// <summary>
        /// Manage the control, i.e. axis reconfiguration, size reconfiguration etc.
        /// </summary>
        private void InvalidateRect(Graphics2.DrawingStrategy renderer)
        {
            Rectangle clientRect = renderer.ClientRectangle;
            if (titleLabel == null)
                return;

            // graphRectangle keeps the rectangle before aspect fitting, while coordinateRect is
            // narrowed below.
            var coordinateRect = graphRectangle = NewCoordinateSystem(clientRect);

            // The first aspect-locked system fits the rectangle. Any later locked system must give
            // back that same rectangle, otherwise an ArgumentException is thrown, because all
            // systems share one plot area.
            bool newerRegard = false;
            
            foreach (var d in coordSystems)
            {
                if (d.Key.AspectRatioLocked)
                {
                    Rectangle newCoordinateRect = d.Key.FitToAspectRatio(coordinateRect);
                    if (newerRegard && newCoordinateRect != coordinateRect)
                        throw new ArgumentException(MessageCatalog.GetString(598));
                    coordinateRect = newCoordinateRect;
                    newerRegard = true;
                }
            }

            // Axis mapping is updated before the rectangle is handed to the coordinate systems and
            // before the curves and markers are updated against the renderer.
            foreach (Axis a in xAxes)
            {
                a.UpdateScaleMapping(coordinateRect);
            }

            foreach (Axis a in yAxes)
            {
                a.UpdateScaleMapping(coordinateRect);
            }

            foreach (var d in coordSystems)
            {
                d.Key.SetCoordRect(coordinateRect);
            }

            renderer.CoordinateRectangle = coordinateRect;

            // With no curves only the placeholder is updated; markers and text markers are
            // skipped.
            if (curves.Count == 0)
            {
                emptyCurve.CheckUpdateUi(renderer);
            }
            else
            {
                // The text markers are placed before the markers are updated in both orders, so
                // each marker's CheckUpdateUi sees its new position.
                if (CurvesInFront)
                {
                    CurveTextForTextCurve(renderer);
                    lock (markers)
                    {
                        foreach (Marker m in markers.Values)
                            m.CheckUpdateUi(renderer);
                    }
                }

                lock (curves)
                {
                    foreach (Curve c in curves.Values)
                        c.CheckUpdateUi(renderer);
                }

                if (!CurvesInFront)
                {
                    CurveTextForTextCurve(renderer);
                    lock (markers)
                    {
                        foreach (Marker m in markers.Values)
                            m.CheckUpdateUi(renderer);
                    }
                }
            }

            if (titleLabel.Text() != "")
            {
                var topOff = 0;
                if (HasTopAxis()) topOff = axisTopSpace;
                // The title is anchored at the horizontal centre of the plot, 5 pixels above its
                // top, or above the top axis when there is one.
                titleLabel.Position(new Point((coordinateRect.Left + coordinateRect.Right) / 2, coordinateRect.Top - 5 - topOff));
                if (titlePictureBox.Image != null)
                {
                    var width = titleLabel.TextWidth();
                    titlePictureBox.Visible = true;
                    // With Left, the picture is placed to the right of the title's left edge by
                    // half the text width; otherwise it sits just left of the title. In both cases
                    // its bottom is 5 pixels above the plot.
                    if (Earside == EarSide.Left)
                        titlePictureBox.Location = new Point(titleLabel.Offset().X + width - width / 2,
                            coordinateRect.Top - 5 - titlePictureBox.Height);
                    else
                        titlePictureBox.Location = new Point(titleLabel.Offset().X - width / 2 - titlePictureBox.Width,
                            coordinateRect.Top - 5 - titlePictureBox.Height);
                    titlePictureBox.Update();
                }
            }
            // The picture box is hidden whenever it has no image, and also stays hidden when there
            // is an image but no title.
            if (titlePictureBox.Image == null)
            {
                titlePictureBox.Visible = false;
            }

            // Subclasses get their DoUpdateUi hook after every item has been laid out, and
            // ChartUpdated is raised after it.
            DoUpdateUi();
            if (ChartUpdated != null)
                ChartUpdated();
        }

        private void CurveTextForTextCurve(Graphics2.DrawingStrategy renderer)
        {
            // Only line and bar curves with a visible text marker are handled. A line curve is
            // skipped when its marker is locked or it has no data.
            foreach (Curve c in curves.Values)
            {
                if (c is LineCurve)
                {
                    // A bar curve is handled only when its first X value lies at or right of the X
                    // axis minimum.
                    if (((LineCurve)c).TextMarkerVisible == false || ((LineCurve)c).CurveTextMarker.IsLocked() || c.DataList.Count <= 0)
                        continue;

                    // A marker start position set by the caller is converted to screen pixels and
                    // fixed. Processing then continues into the automatic search further down,
                    // because that branch is taken whenever AutoMarkerStartPosition is false.
                    if (((LineCurve)c).CurveTextMarker.AutoMarkerStartPosition == false)
                    {
                        CurveTextMarker ctm = ((LineCurve)c).CurveTextMarker;
                        Point marstartPos = c.coordinateSystem.ToScreen(ctm.MarkerStartPosition);
                        ((LineCurve)c).textMarker.FixedStartPos(marstartPos);
                        ((LineCurve)c).CurveTextMarker.ChangeHiddenProp(true);
                    }
                    // For an X-movable marker with an automatic start, the marker is placed at the
                    // first data point instead of being searched for.
                    if (((LineCurve)c).CurveTextMarker.AutoMarkerStartPosition == true && ((LineCurve)c).CurveTextMarker.XPositionMoveable == true)
                    {
                        var curvePo = GetCurveVertices(c);
                        ((LineCurve)c).CurveTextMarker.AspectAlign(false);
                        Size mostUsedSize = MeasureTextMarkerSize((LineCurve)c);
                        Point screenPo;
                        // If the first point is at or left of the X minimum, the first tic's X
                        // value is used with the first point's Y; otherwise the first point is
                        // used, shifted left by half of the size from MeasureTextMarkerSize.
                        if (((LineCurve)c).DataList[0].X <= ((LineCurve)c).CoordinateSystem.XAxis.Min) screenPo = ((LineCurve)c).CoordinateSystem.ToScreen(new XYPoint(((LineCurve)c).CoordinateSystem.XAxis.TicXPositions[0], ((LineCurve)c).DataList[0].Y));
                        else
                        {
                            screenPo = ((LineCurve)c).CoordinateSystem.ToScreen(((LineCurve)c).DataList[0]);
                            screenPo.Offset(-(mostUsedSize.Width / 2), 0);
                        }

                        // The chosen pixel is turned back into data coordinates so the marker
                        // keeps its place when the axes rescale.
                        XYPoint patPo = c.coordinateSystem.FromScreen(screenPo);
                        ((LineCurve)c).CurveTextMarker.AccomPaintmentTextMarker(true);
                        if (((LineCurve)c).CurveTextMarker.AutoMarkerPosition == true)
                        {
                            ((LineCurve)c).textMarker.position = patPo;
                        }

                        if (((LineCurve)c).CurveTextMarker.AutoMarkerStartPosition == true)
                        {
                            ((LineCurve)c).textMarker.FixedStartPos(FindVertexAt(curvePo, screenPo.X));
                        }

                        ((LineCurve)c).CurveTextMarker.ChangeHiddenProp(true);
                    }
                    else
                    {
                        // The search starts at the vertex nearest the middle of the X range and
                        // moves outward until the marker's rectangle at a vertex overlaps neither
                        // the plot edges nor another CurveTextMarker.
                        var screenPositions = GetCurveVertices(c);
                        bool foundSpot = false;
                        ((LineCurve)c).CurveTextMarker.AspectAlign(false);
                        // GetCenterIndex returns 0 when no segment brackets the centre, and -1 for
                        // types other than LineCurve. Either value stops the loop at once without
                        // placing the marker.
                        var midLocation = GetCenterIndex(c);
                        var absLocation = 0;
                        var relLocation = midLocation;
                        do
                        {
                            // Index 0 is never tried as a spot; reaching it or going below ends
                            // the search.
                            if (relLocation <= 0) break;
                            Point batPo = new Point((int)screenPositions[relLocation].X, (int)screenPositions[relLocation].Y);
                            Rectangle scRect = new Rectangle(batPo, new Size(((LineCurve)c).CurveTextMarker.GetWidth(), ((LineCurve)c).CurveTextMarker.GetHeight()));
                            // The rectangle's top-left corner sits on the vertex, with the
                            // marker's current pixel width and height.
                            if (!IsOverlapping(scRect, c, renderer))
                            {
                                XYPoint patPo = c.coordinateSystem.FromScreen(batPo);
                                ((LineCurve)c).CurveTextMarker.AccomPaintmentTextMarker(true);
                                if (((LineCurve)c).CurveTextMarker.AutoMarkerPosition == true)
                                {
                                    ((LineCurve)c).textMarker.position = patPo;
                                }

                                if (((LineCurve)c).CurveTextMarker.AutoMarkerStartPosition == true)
                                {
                                    ((LineCurve)c).textMarker.FixedStartPos(FindVertexAt(screenPositions, batPo.X));
                                }

                                ((LineCurve)c).CurveTextMarker.ChangeHiddenProp(true);
                                foundSpot = true;
                            }
                            // The step alternates above and below the middle vertex with a growing
                            // distance, so the search drifts from the centre instead of scanning
                            // one way only.
                            absLocation++;
                            // For a middle index of 10, the attempts after the first go to 11, 9,
                            // 12, 8, 13 and so on. The search stops once the upper side passes the
                            // last data index, even if lower indices remain.
                            if (absLocation % 2 == 1)
                                relLocation = midLocation + (absLocation + 1) / 2;
                            else
                                relLocation = midLocation - absLocation / 2;
                            if (relLocation > c.DataList.Count - 1)
                                break;
                        } while (!foundSpot);
                    }
                }
                else if (c is BarCurve && ((BarCurve)c).TextMarkerVisible && c.DataList.Count > 0 && c.CoordinateSystem.XAxis.Min <= c.dataList[0].X)
                {
                    // For a caller-set start on a bar curve, the start is fixed from
                    // MarkerStartPosition, and the automatic placement below then runs as well.
                    if (((BarCurve)c).CurveTextMarker.AutoMarkerStartPosition == false)
                    {
                        CurveTextMarker ctm = ((BarCurve)c).CurveTextMarker;
                        Point marstartPos = c.coordinateSystem.ToScreen(ctm.MarkerStartPosition);
                        ((BarCurve)c).textMarker.FixedStartPos(marstartPos);
                        ((BarCurve)c).CurveTextMarker.ChangeHiddenProp(true);
                    }

                    var fanPo = GetCurveVertices(c);
                    ((BarCurve)c).CurveTextMarker.AspectAlign(false);
                    // The marker goes to the vertical middle of the Y range above the first bar,
                    // and its start is the vertex at that screen X.
                    Point screenPoint = GetBarCenterPoint(c);
                    XYPoint pilPo = c.coordinateSystem.FromScreen(screenPoint);
                    if (((BarCurve)c).CurveTextMarker.AutoMarkerPosition == true)
                    {
                        ((BarCurve)c).textMarker.position = pilPo;
                    }

                    if (((BarCurve)c).CurveTextMarker.AutoMarkerStartPosition == true)
                    {
                        ((BarCurve)c).textMarker.FixedStartPos(FindVertexAt(fanPo, screenPoint.X));
                    }

                    ((BarCurve)c).CurveTextMarker.ChangeHiddenProp(true);
                }
            }
        }

        private Size MeasureTextMarkerSize(LineCurve c)
        {
            // The text is measured in pixels with TextRenderer using the marker's font.
            Size textSize = TextRenderer.MeasureText(c.textMarker.Text, c.textMarker.Font);
            XYPoint sPosP1 = c.CoordinateSystem.FromScreen(new Point(0, 0));
            XYPoint sPosP2 = c.CoordinateSystem.FromScreen(new Point(textSize.Width, textSize.Height));
            // The pixel size is converted to data units as the difference between the data points
            // under (0,0) and under (width,height), truncated to int. Either component can be
            // negative if an axis runs against screen direction.
            return new Size((int)(sPosP2.X - sPosP1.X), (int)(sPosP2.Y - sPosP1.Y));
        }

        private static Vector3[] GetBarCurveVertices(Curve c)
        {
            var vert = new Vector3[0];
            var xypoints = new List<XYPoint>();
            // Pairs are taken up to the shorter of the two lists and interleaved as first-list
            // point, second-list point, and so on, at depth 0.
            var count = Math.Min(c.DataList.Count, ((BarCurve)c).DataList2.Count);
            for (var x = 0; x < count; x++)
            {
                xypoints.Add(c.DataList[x]);
                xypoints.Add(((BarCurve)c).DataList2[x]);
            }
            c.CoordinateSystem.ToVector3Points(xypoints, 0.0f, ref vert);
            return vert;
        }

        private static Vector3[] GetCurveVertices(Curve c)
        {
            // Bar curves get the interleaved vertices; every other curve type uses its DataList
            // mapped to screen at depth 0.
            if (c is BarCurve)
                return GetBarCurveVertices(c);

            var vert = new Vector3[0];
            c.CoordinateSystem.ToVector3Points(c.DataList, 0.0f, ref vert);
            return vert;
        }

        /// <summary>
        /// Gets position of Curve where x and y location is located
        /// </summary>
        /// <param name="curve">The curve</param>
        /// <param name="x">The upperleft x offset of the chart</param>
        public XYPoint GetCurvePosition(Curve curve, int x)
        {
            // The curve must have at least one point, since the first screen point is read before
            // any check.
            Point[] screenpos = new Point[0];
            curve.CoordinateSystem.ToScreenPoints(curve.dataList, ref screenpos);
            // Positions left of the first point or right of the last clamp to the data under those
            // end points.
            if (x < screenpos[0].X)
            {
                return curve.CoordinateSystem.FromScreen(screenpos[0]);
            }
            else if (x > screenpos[screenpos.Length - 1].X)
            {
                return curve.CoordinateSystem.FromScreen(screenpos[screenpos.Length - 1]);
            }
            // Returns the data point at the left end of the first segment whose screen X range
            // holds x. For points at screen X 10, 20 and 30, x = 25 returns the second point. A
            // default XYPoint comes back if no segment matches.
            for (int i = 0; i < screenpos.Length; i++)
            {
                if (x == screenpos[i].X)
                {
                    return curve.dataList[i];
                }
                if (screenpos.Length > i+1 && x > screenpos[i].X && x <= screenpos[i + 1].X)
                {
                    return curve.dataList[i];
                }
            }
            return new XYPoint();
        }

        /// <summary>
        /// Gets the index of the vertex of a line curve at the horizontal middle of its data. Returns -1 for other curves.
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private static int GetCenterIndex(Curve c)
        {
            // Subclasses of LineCurve also get -1, because the type test is exact.
            if (c.GetType() != typeof(LineCurve))
                return -1; //Only implemented for LineCurve, since it needs X/Y values
            Vector3[] screenPositions = GetCurveVertices(c);
            Point centerScreen;
            LineCurve lineCurve = (LineCurve)c;
            double stXmida;
            double epXmida;
            double mid;
            IList<double> pPxl;
            IList<double> pPyl;
            // On a logarithmic X axis the centre is taken in log space. For data from 100 to
            // 10000, log values 2 and 4 average to 3, so the centre is 1000.
            if (lineCurve.coordinateSystem.XAxis.Logarithmic)
            {
                stXmida = Math.Log10(c.dataList[0].X);
                epXmida = Math.Log10(c.dataList[c.DataList.Count - 1].X);
                mid = Math.Pow(10, (stXmida + epXmida) / 2);
                pPxl = new List<double>();
                pPyl = new List<double>();
                try
                {
                    lock(c.dataList)
                    foreach (XYPoint point in c.dataList)
                    {
                        pPxl.Add(point.X);
                        pPyl.Add(point.Y);
                    }
                }
                catch
                {
                    Trace.WriteLine(MessageCatalog.GetString(718));
                }

                XYPoint middle = new XYPoint(mid, 0);
                centerScreen = lineCurve.coordinateSystem.ToScreen(middle);
            }
            else
            {
                // On a linear axis the centre is the plain mean of the first and last X values,
                // without sorting, so data running right to left still works.
                double stX = c.dataList[0].X;
                double epX = c.dataList[c.DataList.Count - 1].X;
                double midA = (stX + epX) / 2;
                IList<double> pPx = new List<double>();
                IList<double> pPy = new List<double>();
                foreach (XYPoint point in c.dataList)
                {
                    pPx.Add(point.X);
                    pPy.Add(point.Y);
                }

                XYPoint midP = new XYPoint(midA, 0);
                centerScreen = lineCurve.coordinateSystem.ToScreen(midP);
            }

            // Returns the index of the first vertex pair whose screen X values bracket the centre;
            // 0 if none does.
            int m = 0;

            foreach (Vector3 newPoint in screenPositions)
            {
                if (screenPositions.Length > m+1 && newPoint.X <= centerScreen.X && screenPositions[m+1].X >= centerScreen.X)
                {
                    return m;
                }
                m++;
            }
            return 0;
        }


        /// <summary>
        /// Gets the screen point at the vertical middle of the Y axis above the first bar.
        /// </summary>
        /// <param name="c">The Barcurve</param>
        private static Point GetBarCenterPoint(Curve c)
        {
            // Any type other than exactly BarCurve gets the screen origin.
            if (c.GetType() != typeof(BarCurve))
                return new Point(0,0); //Only implemented for BarCurve
            BarCurve csp = (BarCurve)c;
            double st = csp.coordinateSystem.YAxis.Min;
            double ep = csp.coordinateSystem.YAxis.Max;
            // The midpoint of the Y axis range, not of the data, is used, paired with the X value
            // of the first bar.
            double mid = (st + ep) / 2;
            XYPoint middle = new XYPoint(csp.dataList[0].X, mid);
            return c.coordinateSystem.ToScreen(middle);
        }

        /// <summary>
        /// Check if a rectangle on a curve will be overlapped.
        /// </summary>
        private bool IsOverlapping(Rectangle scRect, Curve c, Graphics2.DrawingStrategy renderer)
        {
            // Rectangles are checked against the current plot area of the given renderer.
            Rectangle coordRec = renderer.CoordinateRectangle;

            // The bounds tests sit inside the marker loop, so they take effect only when at least
            // one marker exists; with none the result is false.
            foreach (Marker m in markers.Values)
            {
                if (scRect.X < coordRec.X)
                    return true;

                if (scRect.X + scRect.Width > coordRec.X + coordRec.Width)
                    return true;

                if (scRect.Y < coordRec.Y)
                    return true;

                if (scRect.Y + scRect.Height > coordRec.Y + coordRec.Height)
                    return true;

                // Only CurveTextMarkers other than this curve's own are treated as obstacles. The
                // cast assumes the caller passes a line curve.
                if (!(m is CurveTextMarker) || m == ((LineCurve)c).CurveTextMarker) continue;
                Point marPos = m.CoordinateSystem.ToScreen(m.Position);
                int sourceXPos = marPos.X;
                var sourceYPos = m.CoordinateSystem.ToScreen(m.Position).Y;
                int sHeight = m.GetHeight();
                int sWidth = m.GetWidth();
                int sousXPos = sourceXPos - (sHeight / 2);
                int sousYPos = sourceYPos - (sWidth / 2);

                // The candidate rectangle is shifted back by half its size, and the obstacle box
                // is built around the marker's screen position. Touching edges count as overlap
                // because the comparisons include equality.
                int destXPos = scRect.X - scRect.Width / 2;
                int destYPos = scRect.Y - scRect.Height / 2;
                if (destXPos <= sousXPos + sHeight && destXPos + scRect.Width >= sousXPos &&
                               destYPos <= sousYPos + sWidth && destYPos + scRect.Height >= sousYPos)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the left vertex of the first segment whose X range holds xPos. For vertices at X
        /// 0, 50 and 100, xPos 70 gives the vertex at 50.
        /// </summary>
        private static Point FindVertexAt(Vector3[] vertArr, float xPos)
        {
            for (int x = 0; x < vertArr.GetLength(0); x++)
            {
                // When no segment matched earlier, the last vertex is returned; xPos 150 in the
                // example above gives the vertex at 100.
                if (vertArr.Length <= x + 1)
                {
                    return new Point((int)vertArr[x].X, (int)vertArr[x].Y);
                }
                else
                {
                    if (xPos >= vertArr[x].X && xPos <= vertArr[x + 1].X)
                    {
                        return new Point((int)vertArr[x].X, (int)vertArr[x].Y);
                    }
                    else if (x < vertArr.GetLength(0) - 1 && xPos > vertArr[x].X && xPos < vertArr[x + 1].X)
                    {
                        return new Point((int)vertArr[x].X, (int)vertArr[x].Y);
                    }
                }
            }
            // Only an empty array reaches this point, and the caller receives X int.MaxValue.
            return new Point(int.MaxValue, 0);
        }
        /// <summary>
        /// All guards must pass before the renderer is asked to draw: it can render, the size is
        /// non-zero, a layout has finished, and the control is visible.
        /// </summary>
        private void RenderLine(Graphics2.DrawingStrategy renderer)
        {
            if (!renderer.CanRender)
                return;
            if (sizeIsEmpty || !layoutDone)
                return;
            if (!Visible)
                return;
            renderer.Render(this);
        }

        /// <summary>
        /// Render data.
        /// </summary>
        internal void RenderContents(Graphics2.DrawingStrategy renderer)
        {
            // With no curves, the placeholder's coordinate system is attached and detached with
            // clipping switched around it, then the placeholder and the title are drawn.
            if (curves.Count == 0)
            {
                if (showCoordinateSystems)
                {
                    renderer.Clipping = true;
                    emptyCurve.CoordinateSystem.AttachStrategy(renderer);
                    renderer.Clipping = false;
                    emptyCurve.CoordinateSystem.DetachStrategy(renderer);
                }
                renderer.Clipping = true;
                emptyCurve.Render(renderer);
                renderer.Clipping = false;
                titleLabel.RenderSprite(renderer);
                return;
            }

            // When curves go in front, markers are drawn first so the curves are painted over
            // them.
            if (CurvesInFront)
            {
                lock (markers)
                {
                    foreach (Marker m in markers.Values)
                        if (!m.Hidden)
                            m.Render(renderer);
                }
            }

            renderer.Clipping = true;
            lock (curves)
            {
                // Grid lines are drawn once, just before the first curve whose key is zero or
                // more. Curves with negative keys therefore end up beneath the grid.
                bool already = false;
                foreach (var kvp in curves)
                {
                    var sortKey = kvp.Key;
                    var c = kvp.Value;
                    if (!already && sortKey >= 0)
                    {
                        RenderGridLines(renderer);
                        already = true;
                    }

                    if (c.DataList != null && !c.Hidden)
                        c.Render(renderer);
                }
                // If every key is negative, the grid is drawn after all curves.
                if (!already) RenderGridLines(renderer);
            }
            if (!CurvesInFront)
            {
                lock (markers)
                {
                    foreach (Marker m in markers.Values)
                        if (!m.Hidden)
                            m.Render(renderer);
                }
            }
            renderer.Clipping = false;
            // Each coordinate system in use is detached from the renderer after clipping is
            // switched off; the attach happens in RenderGridLines, and only when grid lines are
            // shown.
            if (showCoordinateSystems)
            {
                foreach (var d in coordSystems)
                    d.Key.DetachStrategy(renderer);
            }
            if (titleLabel.Text() != "")
            {
                titleLabel.RenderSprite(renderer);
            }
        }

        /// <summary>
        /// The attach step runs per coordinate system in use and only when grid lines are enabled.
        /// </summary>
        private void RenderGridLines(Graphics2.DrawingStrategy renderer)
        {
            if (showGridLines)
            {
                foreach (var d in coordSystems)
                    d.Key.AttachStrategy(renderer);
            }
        }

        /// <summary>
        /// Called to update the UI before it will be repainted. Override this method to show your own things in the chart.
        /// </summary>
        protected virtual void DoUpdateUi()
        {
            // This can be overridden in Chart usage
        }

        private void DefaultStyleMethod()
        {
            // Initialise chart
            emptyCurve = NewCurve<LineCurve>();
            emptyCurve.CoordinateSystem = NewCoordinateSystem();
            var xa = emptyCurve.CoordinateSystem.XAxis;
            // Both axes are given a zero range at 0, and the Y labels get a format from the
            // message catalog.
            xa.Min = 0;
            xa.Max = 0;
            xa.Logarithmic = false;
            var ya = emptyCurve.CoordinateSystem.YAxis;
            ya.Min = 0;
            ya.Max = 0;
            ya.LabelFormat = MessageCatalog.GetString(842);
            emptyCurve.DataList.Add(new XYPoint(0, 0));
            // Building the axis lists right away lets layout and rendering work before any curve
            // is added.
            RebuildCoordinateSystems();
        }

        /// <summary>
        /// Lays out and renders the chart on a render target with a new client rectangle.
        /// </summary>
        /// <param name="oldRenderTarget"></param>
        /// <param name="newRect"></param>
        private void DeviceRestorePart(Graphics2.DrawingStrategy oldRenderTarget, Rectangle newRect)
        {
            // The client rectangle is set before the CanRender check, so it is updated even when
            // the target cannot draw.
            oldRenderTarget.ClientRectangle = newRect;
            if (!oldRenderTarget.CanRender)
                return;
            try
            {
                // As in OnPaint, layout repeats until no pass raises uiChanged again before
                // rendering.
                do
                {
                    ComputeLayout(oldRenderTarget);
                } while (uiChanged);
                layoutDone = true;
                RenderLine(oldRenderTarget);
            }
            catch (Microsoft.DirectX.Direct3D.Direct3DXException)
            {
                direct3DSupport.SetFailed(true);
            }
            // The flag is raised afterwards so the next normal paint recomputes its own layout.
            uiChanged = true;
        }

        /// <summary>
        /// Falls back to GDI drawing when the current renderer cannot render.
        /// </summary>
        private void GraphForceSetDirectXNow()
        {
            // Nothing changes while the active renderer can draw or is already the GDI one.
            // Otherwise GDI takes over with double buffering and a repaint is queued.
            if (activeRenderer.CanRender || ReferenceEquals(activeRenderer, gdiRenderer))
                return;
            activeRenderer = gdiRenderer;
            DoubleBuffered = true;
            Invalidate();
        }

        /// <summary>
        /// If we're being destroyed.
        /// </summary>
        private void DisposeChart(object s, EventArgs e)
        {
            // Every handler attached by the constructor and by GraphParentChanged is detached
            // here, so the shared static host keeps no reference to this chart. Only the active
            // renderer is disposed.
            Disposed -= DisposeChart;
            direct3DSupport.ResourcesChanged -= OnResourcesChanged;
            MouseClick -= GraphMouseClick;
            activeRenderer.Dispose();
        }

        /// <summary>
        /// A change to the shared Direct3D resources only queues a repaint; OnPaint decides which
        /// renderer to use.
        /// </summary>
        private void OnResourcesChanged()
        {
            Invalidate();
        }

        /// <summary>
        /// Called when the parent is changed.
        /// </summary>
        private void GraphParentChanged(object sender, EventArgs e)
        {
            // The chart subscribes to the shared host only while it has a parent, so charts that
            // are detached are not kept alive through the static host's event list.
            if (Parent == null)
                direct3DSupport.ResourcesChanged -= OnResourcesChanged;
            else
                direct3DSupport.ResourcesChanged += OnResourcesChanged;
        }

        /// <summary>
        /// Get the screen positions of a fixed list of frequencies in the chart.
        /// Returns a Dictionary with Frequency and Offset position in the chart.
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, int> GetNewPositions()
        {
            Dictionary<int, int> positions = new Dictionary<int, int>();
            // Each of the 19 listed frequencies maps to the X pixel from GetXPositionForFrequency,
            // or to -1 when no coordinate system places it. The ContainsKey test keeps Add from
            // throwing should the list hold a duplicate.
            List<int> frequency = new List<int>() { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000, 9000, 10000, 11200, 12500, 14000, 16000, 18000, 20000 };
            {
                int i;
                for (i = 0; i < frequency.Count; i++)
                {
                    if (positions.ContainsKey(frequency[i])) { }
                    else
                        positions.Add(frequency[i], GetXPositionForFrequency(frequency[i]));
                }
            }
            return positions;
        }

        /// <summary>
        /// Get the screen positions of a fixed list of frequencies in the chart.
        /// Returns a Dictionary with Frequency and Offset position in the chart.
        /// </summary>
        /// <param name="offsetX">Offset placement in the chart.</param>
        /// <returns></returns>
        public Dictionary<int, int> GetNewPositions(int offsetX)
        {
            Dictionary<int, int> positions = new Dictionary<int, int>();
            // Positions are shifted left by offsetX. With offsetX 40, a position of 300 becomes
            // 260, and an unplaced -1 becomes -41.
            List<int> frequency = new List<int>() { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000, 9000, 10000, 11200, 12500, 14000, 16000, 18000, 20000 };
            {
                int i;
                for (i = 0; i < frequency.Count; i++)
                {
                    if (positions.ContainsKey(frequency[i])) { }
                    else
                        positions.Add(frequency[i], GetXPositionForFrequency(frequency[i]) - offsetX);
                }
            }
            return positions;
        }

        /// <summary>
        /// Gets position of Frequency.
        /// </summary>
        /// <param name="frequency">Frequency</param>
        /// <returns>The first non-zero position found in the coordinate systems, or -1.</returns>
        internal int GetXPositionForFrequency(int frequency)
        {
            // Systems are tried in the order returned by CoordinateSystems. A result of 0 counts
            // as not found, so a frequency that maps exactly to pixel 0 gives -1.
            int loc_frequency;
            foreach (CoordinateSystem m in CoordinateSystems)
            {
                loc_frequency = m.GetXposOffFrequency(frequency);
                if (loc_frequency != 0) return loc_frequency;
            }
            return -1;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Child components are disposed whenever disposing is true. The base disposal and
                // ReleaseResources run only on an STA thread. Any exception from these steps is
                // caught and dropped.
                if (disposing && components != null)
                    components.Dispose();
                if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
                {
                    base.Dispose(disposing);
                    ReleaseResources();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each step checks for null, so a repeated call finds empty collections and does nothing
        /// more.
        /// </summary>
        private void ReleaseResources()
        {
            if (titleLabel != null)
            {
                titleLabel.Dispose();
                titleLabel = null;
            }
            if (coordSystems != null)
                coordSystems.Clear();
            if (curves != null)
            {
                // Curves are disposed before the list is cleared. Markers and axes are only
                // removed from their lists.
                for (int i = 0; i < curves.Count; i++)
                {
                    if (curves.Values[i] != null)
                        curves.Values[i].Dispose();
                }
                curves.Clear();
            }
            if (markers != null)
                markers.Clear();
            if (xAxes != null)
                xAxes.Clear();
            if (yAxes != null)
                yAxes.Clear();
            // Every subscriber is removed from the idle and mouse-click events so outside handlers
            // are no longer referenced from this control.
            if (GraphIdleEvent != null && GraphIdleEvent.GetInvocationList().Length > 0)
            {
                foreach (Delegate d in GraphIdleEvent.GetInvocationList())
                    GraphIdleEvent -= (GraphIdleDelegate)d;
            }
            if (ChartMouseClickedEvent != null && ChartMouseClickedEvent.GetInvocationList().Length > 0)
            {
                foreach (Delegate d in ChartMouseClickedEvent.GetInvocationList())
                    ChartMouseClickedEvent -= (ChartMouseClickedDelegate)d;
            }
        }

        /// <summary>
        /// Initialize the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.titlePictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePictureBox
            // 
            this.titlePictureBox.BackColor = System.Drawing.Color.White;
            this.titlePictureBox.Location = new System.Drawing.Point(0, 0);
            this.titlePictureBox.Name = MessageCatalog.GetString(852);
            this.titlePictureBox.Size = new System.Drawing.Size(24, 24);
            this.titlePictureBox.TabIndex = 0;
            this.titlePictureBox.TabStop = false;
            this.titlePictureBox.Visible = false;
            // 
            // Chart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.titlePictureBox);
            this.Name = MessageCatalog.GetString(876);
            this.Size = new System.Drawing.Size(546, 353);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphMouseMove);
            this.ParentChanged += new System.EventHandler(this.GraphParentChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphMouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphMouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
