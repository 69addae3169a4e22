/*
 * Draws a WPF 3D chart: a coordinate system with three axes plus any number of curves shown in one
 * Viewport3D, viewed by a camera whose direction comes from a spin angle and a flip angle and
 * whose distance or width comes from a zoom value. Axis Changed events, curve TriggerUpdate events
 * and the public setters all go through ApplyRefresh, which ORs change flags into needRerender
 * from any thread and, on the dispatcher thread, runs a cascade of rebuild stages. A change of
 * viewing mode is animated: AnimateTo fills a queue of AnimationStep frames, and a
 * System.Timers.Timer marshals each tick to the dispatcher, applying one frame per tick until the
 * queue is drained and RotationDone is raised. Printing moves mainGrid into a window placed above
 * every screen, renders it to a high-resolution bitmap, then puts mainGrid back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;
using ZenveNo.GeneralSuiteAndModuleInterface;
using Rectangle = System.Drawing.Rectangle;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using ZenveNo.PelviLio.Tools3D;
using PointVectorConversions;
using Timer = System.Timers.Timer;
using System.Timers;
using Point = System.Windows.Point;
using Options;

namespace ZenveNo.PelviLio
{
    public partial class Chart3D {
        /// <summary>
        /// One frame of a view transition; timer_Elapsed copies each field into the chart field of
        /// the same role. Only the last frame of a queue carries the target ViewMode, and every
        /// earlier frame carries Default.
        /// </summary>
        private struct AnimationStep {
            public double SpinAngle;
            public double FlipAngle;
            public double ZoomLevel;
            public double Opacity;
            public ViewingMode ViewMode;
        }
        /// <summary>
        /// Upper clamp for flipAngle when dragging with the mouse, and the target flip for FlipXZ.
        /// </summary>
        const double Pi_2 = Math.PI / 2;
        const double MINus_Pi_2 = -Math.PI / 2;
        readonly CoordinateSystem chartSystem;
        private PercentageConverter percentageConverter = new PercentageConverter();
        private GeometryModel3D highlightModel;
        private List<Curve> curves = new List<Curve>();
        private readonly ModelVisual3D modelVisual3D = new ModelVisual3D();
        private double spinAngle;
        private double flipAngle;
        private double zoom;
        private double opacity = 1.0;
        private Point mouseStartPos;
        private readonly Axis axisX;
        private readonly Axis axisY;
        private readonly Axis axisZ;
        private OrthographicCamera orthographicCamera;
        private PerspectiveCamera perspectiveCamera;
        private ProjectionCamera projectionCamera;
        /// <summary>
        /// Null means no animation is pending; a timer tick that finds null stops the timer and
        /// raises RotationDone.
        /// </summary>
        private Queue<AnimationStep> stepCurveDataQueue;
        /// <summary>
        /// Identity until SetAxisScale runs; ToViewportPoint(s) apply it to input points so that
        /// projected positions match the scaled visuals.
        /// </summary>
        private Transform3D scaleTransform3D = Transform3D.Identity;
        /// <summary>
        /// Bit flags ORed in from any thread under lock(this); cleared only after a complete pass
        /// of ApplyRefresh on the dispatcher thread.
        /// </summary>
        private volatile AxisChangeKind needRerender = AxisChangeKind.None;
        /// <summary>
        /// Read by mouse dragging, which rotates only in Default mode, and by the grid and curve
        /// visibility updates.
        /// </summary>
        public ViewingMode vievingMode;
        private volatile bool updateSuspended;
        private volatile bool allowZoom;
        private volatile bool allowGridLines;
        /// <summary>
        /// Union of all screen bounds, computed once for the whole process; the print window is
        /// placed above its top edge.
        /// </summary>
        private static Rect screensSize;
        /// <summary>
        /// These legend settings are static, so SetLegendBar on one chart changes what every chart
        /// uses the next time it builds its legend; the field ending in ActualHeight holds the
        /// legend maximum.
        /// </summary>
        private static double Ylegendoverlay1_ActualHeight;
        private static double Ylegendoverlay1_minimum;
        private static double Ylegendoverlay1_Interval;
        private static string Ylegendoverlay1_Label;
        private static double emfViewport3d_ActualWidth;
        private static double emfViewport3d_ActualHeight;
        private static double uiChart3DXOld;
        /// <summary>
        /// Number of frames AnimateTo builds before the final frame; at 100 a transition takes 101
        /// ticks of the 10 ms timer.
        /// </summary>
        private int nrSteps = 100;
        private Timer animationTimer;
        public System.Drawing.Size parentsize;
        /// <summary>
        /// screensSize starts as a zero-size rect at the origin, so the union always contains (0,0)
        /// and its Top is at most 0.
        /// </summary>
        static Chart3D() {
            foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens) {
                Rectangle bounds = screen.Bounds;
                screensSize = Rect.Union(screensSize, new Rect(bounds.X, bounds.Y, bounds.Width, bounds.Height));
            }
            // Applies only when Timeline has no default DesiredFrameRate; it then sets 20 as the
            // default for every Timeline in the process.
            if (Timeline.DesiredFrameRateProperty.DefaultMetadata.DefaultValue == null) {
                Timeline.DesiredFrameRateProperty.OverrideMetadata(typeof(Timeline),
                    new FrameworkPropertyMetadata { DefaultValue = 20 });
            }
        }
        /// <summary>
        /// The camera declared in markup must be a ProjectionCamera, because its position is read
        /// right after the cast. The starting spin and flip angles come from that position: a
        /// camera at (1,1,1) gives spin = atan2(1,1) = π/4 and flip = atan2(1,√2) ≈ 0.615.
        /// </summary>
        public Chart3D() {
            InitializeComponent();
            textOverlay.MouseWheel += uiChart3D_MouseWheel;

            //always rebuild the complete chart
            mainViewport.Children.Clear();

            //create the coordinate system
            chartSystem = new CoordinateSystem(this, CoordianteSystemType.Planes);

            // The axes belong to chartSystem, so they can be read only after chartSystem is
            // created.
            axisX = chartSystem.XAxis;
            axisY = chartSystem.YAxis;
            axisZ = chartSystem.ZAxis;

            axisX.UnitText = Localizer.Session.GetLiteralsNice(606); //MeV
            axisY.UnitText = Localizer.Session.GetLiteralsNice(612); //MeV^-1
            axisZ.UnitText = Localizer.Session.GetLiteralsNice(618); //MeV

            chartSystem.AxisThikness = 3;
            UpdateTextOverlay();
            zoom = 1;
            // At most one of these two casts succeeds; ApplyZoom adjusts only the camera type that
            // is present.
            orthographicCamera = mainViewport.Camera as OrthographicCamera;
            perspectiveCamera = mainViewport.Camera as PerspectiveCamera;
            projectionCamera = mainViewport.Camera as ProjectionCamera;

            //calculate the angles from the camera position
            Point3D camPos = projectionCamera.Position;
            double x = camPos.X;
            double y = camPos.Y;
            spinAngle = Math.Atan2(y, x);
            // Flip is the elevation of the camera above the XY plane, and spin is its azimuth
            // within that plane.
            flipAngle = Math.Atan2(camPos.Z, Math.Sqrt(x * x + y * y));

            Model3DGroup modelGrp = new Model3DGroup();
            modelVisual3D.Content = modelGrp;

            //set the lights
            modelGrp.Children.Add(new AmbientLight(Colors.White));

            //add everything to the viewport and register event handlers
            mainViewport.Children.Add(chartSystem.ModelVisual3D);
            mainViewport.Children.Add(modelVisual3D);

            //ok, only if all axis are up to date we can do the refresh thing
            axisX.Changed += ApplyRefresh;
            axisY.Changed += ApplyRefresh;
            axisZ.Changed += ApplyRefresh;

            //update the admin stuff, camera etc
            UpdateCamera();

            RedrawCoordinateSystem();
            HideCurves(true);
        }
        /// <summary>
        /// Returns the internal list itself rather than a copy.
        /// </summary>
        public IEnumerable<Curve> Curves {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return curves;
            }
        }
        public Axis XAxis {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return axisX;
            }
        }
        public Axis YAxis {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return axisY;
            }
        }
        public Axis ZAxis {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return axisZ;
            }
        }
        /// <summary>
        /// Raised on the dispatcher thread, one tick after the last animation frame has been
        /// applied.
        /// </summary>
        public event RotationDone RotationDone;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SuspendUpdate() {
            updateSuspended = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ZoomOn(bool ZoomOnOff) {
            allowZoom = ZoomOnOff;
            return allowZoom;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GridLinesOn(bool GridOnOff) {
            allowGridLines = GridOnOff;
            return allowGridLines;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResumeUpdate() {
            updateSuspended = false;
            // Passes None, so the work done is exactly the set of flags collected while updates
            // were suspended.
            ApplyRefresh(AxisChangeKind.None);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddCurve(Curve curve) {
            if (Dispatcher.CheckAccess()) {
                if (!curves.Contains(curve)) {
                    curves.Add(curve);
                    curve.TriggerUpdate += ApplyRefresh;
                    mainViewport.Children.Add(curve.GetVisual());
                    UpdateLegend();
                }
            } else {
                Dispatcher.BeginInvoke((Action)(() => this.AddCurve(curve)));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLegendBar(double maximum, double minimum, double interval, string label) {
            Ylegendoverlay1_minimum = minimum;
            Ylegendoverlay1_ActualHeight = maximum;
            Ylegendoverlay1_Interval = interval;
            Ylegendoverlay1_Label = label;
            UpdateLegend();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveCurve(Curve curve) {
            if (Dispatcher.CheckAccess()) {
                curves.Remove(curve);
                curve.TriggerUpdate -= ApplyRefresh;
                mainViewport.Children.Remove(curve.GetVisual());
            } else {
                Dispatcher.BeginInvoke((Action)(() => this.RemoveCurve(curve)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAxisScale(double xScale, double yScale, double zScale) {
            Vector3D ff = new Vector3D(xScale, yScale, zScale);
            scaleTransform3D = new ScaleTransform3D(ff);

            //because the Transform is not frozen, we have to assign it to every
            //child, and, for obvious reasons, we have to do this AFTER the
            //complete model including the grid was created.
            foreach (Visual3D visual3D in mainViewport.Children)
                visual3D.Transform = scaleTransform3D;
            ApplyRefresh(AxisChangeKind.RedoGridlines);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Visual Print(System.Windows.Size size) {
            Image image = new Image();
            image.Width = size.Width;
            image.Height = size.Height;
            image.Source = PrintBitmap(size);
            image.Stretch = Stretch.Uniform;
            DummyPrintWindow window = CreatePrintWindow(size, image);
            window.Close();
            window.Content = null;
            return image;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BitmapSource PrintBitmap(System.Windows.Size size) {
            // Pixel size and DPI are scaled by the same factor, giving 600 DPI with an unchanged
            // logical layout: for a 400×300 request the bitmap is 2506×1881 pixels, from 401×6.25
            // and 301×6.25 truncated.
            const double Multiply = 6.25;
            System.Windows.Size newSize = new System.Windows.Size(Multiply * (size.Width + 1), Multiply * (size.Height + 1));
            // mainGrid must leave this control before the print window can host it; it is restored
            // after rendering.
            Content = null;
            DummyPrintWindow window = CreatePrintWindow(size, mainGrid);
            // A value with every bit set makes each stage of the refresh cascade run, unless
            // updates are suspended.
            ApplyRefresh((AxisChangeKind)int.MaxValue);
            RenderTargetBitmap renderTargetBitmap = new RenderTargetBitmap((int)(newSize.Width), (int)(newSize.Height), Multiply * 96, Multiply * 96, PixelFormats.Default);
            renderTargetBitmap.Render(window);
            window.Close();
            window.Content = null;
            Content = mainGrid;
            return renderTargetBitmap;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DummyPrintWindow CreatePrintWindow(System.Windows.Size size, object content) {
            DummyPrintWindow window = new DummyPrintWindow();
            window.Content = content;
            window.Width = size.Width;
            window.Height = size.Height;

            //put it above the desktop, where it cannot be seen
            window.Top = screensSize.Top - size.Height;
            window.Left = 0;
            window.Show();
            window.InvalidateVisual();
            return window;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetViewingMode(out ViewingMode vievingMode, out double newSpinAngle, out double newFlipAngle, out double newZoom) {
            vievingMode = this.vievingMode;
            newSpinAngle = spinAngle;
            newFlipAngle = flipAngle;
            newZoom = zoom;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetViewingMode(ViewingMode vievingMode, double newSpinAngle, double newFlipAngle, double newZoom) {
            if (Dispatcher.CheckAccess()) {
                switch (vievingMode) {
                    case ViewingMode.Default:
                    case ViewingMode.FlipXZ:
                        legentOverlay.Visibility = Visibility.Visible;
                        opacity = 1;
                        break;
                    case ViewingMode.FlippedXY:
                    case ViewingMode.FlippedYZ:
                        opacity = 0;
                        legentOverlay.Visibility = Visibility.Hidden;
                        break;
                }
                spinAngle = newSpinAngle;
                flipAngle = newFlipAngle;
                zoom = newZoom;
                this.vievingMode = vievingMode;
                bool flatView = IsFlatView(vievingMode);
                HideCurves(flatView);
                UpdateAxisGridVisibility();
                UpdateCamera();
            } else {
                Dispatcher.BeginInvoke((Action)(() => SetViewingMode(vievingMode, newSpinAngle, newFlipAngle, newZoom)));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAnimationSteps(int steps) {
            nrSteps = steps;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetViewingMode(ViewingMode vievingMode) {
            if (Dispatcher.CheckAccess()) {
                switch (vievingMode) {
                    case ViewingMode.Default:
                        AnimateTo(vievingMode, 4.02, 0.36, zoom);
                        legentOverlay.Visibility = Visibility.Visible;
                        break;

                    case ViewingMode.FlippedXY:
                        AnimateTo(vievingMode, Math.PI + 0.000001, 0 * Math.PI, zoom);
                        legentOverlay.Visibility = Visibility.Hidden;
                        break;

                    case ViewingMode.FlippedYZ:
                        AnimateTo(vievingMode, 3 * Math.PI / 2 + 0.000001, 0 * Math.PI / 2, zoom);
                        legentOverlay.Visibility = Visibility.Hidden;
                        break;

                    case ViewingMode.FlipXZ:
                        AnimateTo(vievingMode, 3 * Math.PI / 2, Pi_2, zoom);
                        legentOverlay.Visibility = Visibility.Visible;
                        break;
                }
            } else {
                Dispatcher.BeginInvoke((Action)(() => SetViewingMode(vievingMode)));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ApplyRefresh(AxisChangeKind flag) {
            lock (this) {
                needRerender |= flag;
            }

            //this is made to avoid exceptions when calling an update from a non-brincipal thread
            if (Dispatcher.CheckAccess()) {
                if (updateSuspended)
                    return;

                AxisChangeKind flags = needRerender;

                //if the data is redone, we need new gridlines as well
                if ((flags & AxisChangeKind.RedoData) != 0 ||
                    (flags & AxisChangeKind.RedoGridlines) != 0) {
                    // Geometry is rebuilt against the current state of all three axes, so it must
                    // run before the coordinate system is redrawn.
                    foreach (Curve curve in curves) {
                        curve.BuildGeometry(axisX, axisY, axisZ);
                    }
                    RedrawCoordinateSystem();
                    UpdateTextOverlay();
                    flags &= ~AxisChangeKind.RedoData;
                    flags &= ~AxisChangeKind.RedoGridlines;
                    // New geometry has to be attached again, so the scaling stage is requested.
                    flags |= AxisChangeKind.RedoScaling;
                }

                if ((flags & AxisChangeKind.RedoScaling) != 0) {
                    foreach (Curve curve in curves) {
                        curve.AttachToChart(this);
                    }

                    flags &= ~AxisChangeKind.RedoScaling;
                    flags |= AxisChangeKind.RedoView;
                }

                if ((flags & AxisChangeKind.RedoView) != 0) {
                    foreach (Curve curve in curves) {
                        curve.UpdatePositions();
                    }

                    flags &= ~AxisChangeKind.RedoView;
                }
                lock (this) {
                    needRerender = AxisChangeKind.None;
                }
            } else {
                if (!updateSuspended) {
                    Dispatcher.BeginInvoke(new ChangedHandler(ApplyRefresh), flag);
                }

            }
        }

        /// <summary>
        /// Input is in unscaled chart coordinates; the scale is applied first and the
        /// world-to-viewport matrix second. The Viewport3DVisual is found as the parent of the
        /// first child, which the constructor adds, and an unusable transform gives the origin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Point3D ToViewportPoint(Point3D point) {
            point = scaleTransform3D.Transform(point);

            bool isValid;
            Viewport3DVisual viewport3DVisual = VisualTreeHelper.GetParent(mainViewport.Children[0]) as Viewport3DVisual;
            Matrix3D worldTransform = MathUtils.TryWorldToViewportTransform(viewport3DVisual, out isValid);
            if (!isValid) {
                return new Point3D(0, 0, 0);
            }

            return worldTransform.Transform(point);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal IEnumerable<Point3D> ToViewportPoints(Point3D[] points) {
            Point3D[] transformedPoints = (Point3D[])points.Clone();
            scaleTransform3D.Transform(transformedPoints);

            bool isValid;
            Viewport3DVisual viewport3DVisual = VisualTreeHelper.GetParent(mainViewport.Children[0]) as Viewport3DVisual;
            Matrix3D worldTransform = MathUtils.TryWorldToViewportTransform(viewport3DVisual, out isValid);
            if (!isValid) {
                return new Point3D[] { };
            }

            worldTransform.Transform(transformedPoints);
            return transformedPoints;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateGridLineStatus(ViewingMode endVievingMode) {
            axisZ.UpdateGridLineStatus(endVievingMode);
            axisY.UpdateGridLineStatus(endVievingMode);
            axisX.UpdateGridLineStatus(endVievingMode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateCamera() {
            Vector3D newPos =
                new Vector3D(Math.Cos(spinAngle), Math.Sin(spinAngle), 
                    Math.Tan(flipAngle));
            newPos.Normalize();
            projectionCamera.Position =
                PointVectorConverter.ToPoint(newPos);
            projectionCamera.LookDirection = -1 * newPos;
            ApplyZoom();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyZoom() {
            if (orthographicCamera != null) {
                orthographicCamera.Width = zoom;
            }
            if (perspectiveCamera != null) {
                Vector3D look = PointVectorConverter.ToVector(perspectiveCamera.Position);
                look.Normalize();
                double fovrad = perspectiveCamera.FieldOfView / 360 * Math.PI;
                double dist = zoom / Math.Tan(fovrad);
                perspectiveCamera.Position = PointVectorConverter.ToPoint(dist * look);
            }

            RedrawCoordinateSystem();
            UpdateTextOverlay();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RedrawCoordinateSystem() {
            chartSystem.Draw(this);
            InvalidateVisual();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mainGrid_MouseDown(object sender, MouseButtonEventArgs e) {
            mouseStartPos = Mouse.GetPosition(mainViewport);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mainGrid_MouseMove(object sender, MouseEventArgs e) {
            if (e.LeftButton == MouseButtonState.Pressed && vievingMode == ViewingMode.Default) {
                Point now = Mouse.GetPosition(mainViewport);
                double movemenentX = mouseStartPos.X - now.X;
                spinAngle += movemenentX / 100;
                spinAngle %= 2 * Math.PI;
                if (spinAngle < 0)
                    spinAngle += 2 * Math.PI;
                double movemenentY = mouseStartPos.Y - now.Y;
                flipAngle -= movemenentY / 100;
                if (flipAngle > Pi_2)
                    flipAngle = Pi_2;
                if (flipAngle < 0) //examine ad least 1 axis
                    flipAngle = 0;

                UpdateCamera();
                mouseStartPos = now;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void uiChart3D_SizeChanged(object sender, SizeChangedEventArgs e) {
            RedrawCoordinateSystem();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeSize() {
            uiChart3D_SizeChanged(new object(), null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void uiChart3D_Loaded(object sender, RoutedEventArgs e) {
            //this should fix the weird zoom behaviour when loaded
            Width = Double.NaN;
            Height = Double.NaN;
            ApplyZoom();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTextOverlay() {
            textOverlay.Children.Clear();
            foreach (UIElement element in chartSystem.UIElements) {
                textOverlay.Children.Add(element);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void timer_Elapsed(object sender, ElapsedEventArgs e) {
            if (Dispatcher.CheckAccess()) {
                lock (this) {
                    if (stepCurveDataQueue == null) {
                        ((Timer)sender).Enabled = false;
                        if (RotationDone != null) {
                            RotationDone();
                        }
                        return;
                    }
                    if (stepCurveDataQueue.Any()) {
                        AnimationStep stepCurveInfo = stepCurveDataQueue.Dequeue();
                        spinAngle = stepCurveInfo.SpinAngle;
                        flipAngle = stepCurveInfo.FlipAngle;
                        zoom = stepCurveInfo.ZoomLevel;
                        opacity = stepCurveInfo.Opacity;
                        // Opacity is pushed only to surface curves; other curve types keep their
                        // own.
                        foreach (SurfaceCurve curve in curves.OfType<SurfaceCurve>()) {
                            curve.Opacity = opacity;
                        }
                        vievingMode = stepCurveInfo.ViewMode;

                        //we aljust the gridlines while animating now
                        bool flatView = IsFlatView(vievingMode);
                        if (allowGridLines) {
                            UpdateGridLineStatus(vievingMode);
                        }
                        UpdateAxisGridVisibility();
                        if (allowGridLines) {
                            HideCurves(flatView);
                        }
                    } else {
                        stepCurveDataQueue = null;
                    }
                    UpdateCamera();
                }
            } else
                Dispatcher.Invoke((ElapsedEventHandler)this.timer_Elapsed, sender, e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateAxisGridVisibility() {
            switch (vievingMode) {
                case ViewingMode.Default:
                    axisX.SetGridVisible(true);
                    axisY.SetGridVisible(true);
                    axisZ.SetGridVisible(true);
                    break;
                case ViewingMode.FlippedXY:
                    axisX.SetGridVisible(false);
                    axisY.SetGridVisible(true);
                    axisZ.SetGridVisible(true);
                    break;
                case ViewingMode.FlippedYZ:
                    axisX.SetGridVisible(true);
                    axisY.SetGridVisible(false);
                    axisZ.SetGridVisible(true);
                    break;
                case ViewingMode.FlipXZ:
                    axisX.SetGridVisible(true);
                    axisY.SetGridVisible(true);
                    axisZ.SetGridVisible(false);
                    break;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsFlatView(ViewingMode vievingMode) {
            switch (vievingMode) {
                case ViewingMode.FlippedXY:
                case ViewingMode.FlippedYZ:
                    return true;
            }
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Axis GetHiddenAxis(ViewingMode vievingMode) {
            switch (vievingMode) {
                case ViewingMode.FlippedXY:
                    return axisX;
                case ViewingMode.FlippedYZ:
                    return axisY;
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideCurves(bool nopoints) {
            foreach (SurfaceCurve curve in curves.OfType<SurfaceCurve>())
                curve.Visible = !nopoints;
            foreach (Curve curve in curves.OfType<GridCurve>())
                curve.Visible = !nopoints;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<double> AngleSteps(double start, double end, int intervals) {
            if (start - end > Math.PI) {
                start -= 2 * Math.PI;
            }
            if (start - end < -Math.PI) {
                start += 2 * Math.PI;
            }
            double step = (end - start) / intervals;
            double value = start;
            --intervals;
            for (int i = 0; i < intervals; i++) {
                yield return value;
                value += step;
            }
            yield return end;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<double> LinearSteps(double start, double end, int intervals) {
            double step = (end - start) / intervals;
            double value = start;
            --intervals;
            for (int i = 0; i < intervals; i++) {
                yield return value;
                value += step;
            }
            yield return end;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnimateTo(ViewingMode vievingMode, double newSpinAngle, double newFlipAngle, double newZoom) {
            double endOpacity;
            switch (vievingMode) {
                case ViewingMode.FlippedXY:
                case ViewingMode.FlippedYZ:
                    endOpacity = 0;
                    break;
                default:
                    endOpacity = 1;
                    break;
            }
            int nrSteps = this.nrSteps;
            double[] spinAngles = AngleSteps(spinAngle, newSpinAngle, nrSteps).ToArray();
            double[] flipAngles = AngleSteps(flipAngle, newFlipAngle, nrSteps).ToArray();
            double[] zooms = LinearSteps(zoom, newZoom, nrSteps).ToArray();
            double[] opacities = LinearSteps(opacity, endOpacity, nrSteps).ToArray();
            stepCurveDataQueue = new Queue<AnimationStep>();
            for (int i = 0; i < nrSteps; i++) {
                AnimationStep stepCurveInfo = new AnimationStep();
                stepCurveInfo.SpinAngle = spinAngles[i];
                stepCurveInfo.FlipAngle = flipAngles[i];
                stepCurveInfo.ZoomLevel = zooms[i];
                stepCurveInfo.Opacity = opacities[i];
                // Intermediate frames stay in Default mode, so the target mode's grid and curve
                // changes are applied only with the last frame.
                stepCurveInfo.ViewMode = ViewingMode.Default;
                stepCurveDataQueue.Enqueue(stepCurveInfo);
            }

            AnimationStep endStepCurveInfo = new AnimationStep();
            endStepCurveInfo.SpinAngle = newSpinAngle;
            endStepCurveInfo.FlipAngle = newFlipAngle;
            endStepCurveInfo.ZoomLevel = newZoom;
            endStepCurveInfo.Opacity = endOpacity;
            endStepCurveInfo.ViewMode = vievingMode;
    
            stepCurveDataQueue.Enqueue(endStepCurveInfo);

            // A timer that is still running picks up the new queue; a new 10 ms timer is started
            // only when none is running.
            if (animationTimer == null || !animationTimer.Enabled) {
                animationTimer = new Timer(10);
                animationTimer.Elapsed += timer_Elapsed; ;
                animationTimer.Start();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateLegend() {
            legentOverlay.Children.Clear();
            foreach (SurfaceCurve curve in curves.OfType<SurfaceCurve>())
                legentOverlay.Children.Add(curve.CreateColorLegend(Ylegendoverlay1_ActualHeight, Ylegendoverlay1_minimum, Ylegendoverlay1_Interval, Ylegendoverlay1_Label));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void legentOverlay_SizeChanged(object sender, SizeChangedEventArgs e) {
            RedrawCoordinateSystem();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void uiChart3D_MouseWheel(object sender, MouseWheelEventArgs e) {
            if (Keyboard.IsKeyDown(Key.LeftShift) && perspectiveCamera != null && allowZoom) {
                double newAngle = perspectiveCamera.FieldOfView;
                newAngle -= e.Delta / 50;
                if (newAngle < 1)
                    newAngle = 1;
                if (newAngle > 120)
                    newAngle = 120;
                perspectiveCamera.FieldOfView = newAngle;
            } else if (allowZoom) {
                zoom -= (double)e.Delta / 480;
                if (zoom < 1)
                    zoom = 1.2;
            }

            ApplyZoom();
            InvalidateVisual();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void mainViewport_SizeChanged(object sender, SizeChangedEventArgs e) {
            double w = mainViewport.ActualWidth;
            double h = mainViewport.ActualHeight;

            //narrow viewports get a larger zoom value
            if (w < 500)
                zoom = 1.1 + (500 - w) * 0.4 / 200;
            else
                zoom = 1.1;
            legentOverlay.Height = ((h / Math.Sqrt(3)) / zoom) + 22;
            if (legentOverlay.Height < 240)
                legentOverlay.Height = 240;
            StoreViewportSize();
            ApplyZoom();
            mainViewport.InvalidateVisual();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void mainViewport_Loaded(object sender, RoutedEventArgs e) {
            StoreViewportSize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StoreViewportSize() {
            emfViewport3d_ActualWidth = mainViewport.ActualWidth;
            emfViewport3d_ActualHeight = mainViewport.ActualHeight;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnVisualParentChanged(DependencyObject oldParent) {
            if (VisualTreeHelper.GetParent(this) == null) {
                axisX.Changed -= ApplyRefresh;
                axisY.Changed -= ApplyRefresh;
                axisZ.Changed -= ApplyRefresh;
            }
            base.OnVisualParentChanged(oldParent);
        }
        public void Destroy() {
        }

    }
}
