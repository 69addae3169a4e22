/*
 * Adds to the chart an inverted vertical input-level slider, a caption above it and two buttons
 * that step the Y axis range, and keeps these overlays placed beside the plot area. The level and
 * the slider position mirror each other within the slider's range. The setter and the ValueChanged
 * handler convert between the two, and a flag stops programmatic changes from raising
 * InputLevelChanged. Y-axis changes go through ApplyYAxisRange and StepYAxisRange, which need the
 * primary grid step set first, treat axes sharing one YAxis once, and follow the reverse and
 * secondary-grid flags. When FM mode is enabled and active, it disables the slider and replaces
 * the caption text.
 */
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using REMCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALNERO.REM.TestUI
{
    public partial class REMChart : Chart {
        /// <summary>
        /// When false, the three mouse overrides skip the base chart's mouse handling entirely, not
        /// only a zoom reset.
        /// </summary>
        private bool _allowResetZoom = true;

        /// <summary>
        /// Input level as callers see it; the slider holds its mirror image, so this and
        /// inputLevelScrollBar.Value differ except at the midpoint of the range.
        /// </summary>
        private int inputlevelValue = 70;
        /// <summary>
        /// Starts false, so the first ValueChanged after construction never raises
        /// InputLevelChanged; the handler sets it true after each call.
        /// </summary>
        private bool allowInputlevelEvent = false;
        /// <summary>
        /// Requested enabled state, kept apart from the slider's own Enabled because
        /// UpdateFractionRange overrides it while FM mode is active.
        /// </summary>
        private bool _scrollBarInputLevelEnabled = true;

        private bool _reverseYAxis;
        private bool _decadeLinesVisible;

        /// <summary>
        /// Created lazily by ShowZeroDbLine and reused on later toggles.
        /// </summary>
        private LineCurve _lzeroDbCurve;
        private bool _zeroDbLineVisible;

        private FMMode _fmMode;
        private bool _fmModeEnabled;

        /// <summary>
        /// int.MaxValue marks "not set". Both Y-axis methods throw while _fractionFan holds it, and
        /// throw on _decadeFan holding it only when the secondary grid is on.
        /// </summary>
        private int _fractionFan;
        private int _decadeFan;

        private IContainer components;
        private ZenveNo.UI.IconButton BtnIlDw;
        private ZenveNo.UI.IconButton BtnIlUp;
        private System.Windows.Forms.Label LblText;
        private ZenveNo.UI.ToolTip toolTip;
        /// <summary>
        /// Setting this slider's Value directly raises InputLevelChanged whenever the flag allows,
        /// unlike going through InputlevelValue.
        /// </summary>
        internal ZenveNo.UI.VScrollBar inputLevelScrollBar;

        public REMChart() {
            // Both steps start at the sentinel, so the Y-axis methods cannot run until
            // SetPrimaryGridStep has been called.
            _fractionFan = int.MaxValue;
            _decadeFan = int.MaxValue;

            InitializeComponent();

            BtnIlUp.Image = ZenveNo.UI.Properties.Resources.Up_green_24x24;
            BtnIlUp.BackColor = Color.White;
            BtnIlDw.Image = ZenveNo.UI.Properties.Resources.Down_green_24x24;
            BtnIlDw.BackColor = Color.White;

            // Routes the default level 70 through the setter so the slider is mirrored into place.
            // If 70 lies outside the slider's range, the setter ignores it and the slider keeps
            // the value 40 set in InitializeComponent.
            InputlevelValue = inputlevelValue;
            // The initial caption shows the slider's raw position; SetTitlePosition later rewrites
            // it from inputlevelValue.
            LblText.Text = string.Format("Input level: {0} {1}", inputLevelScrollBar.Value, REMCommon.Properties.Resource.textDB);
        }

        /// <summary>
        /// Draws a dark gray horizontal line at Y = 0 across the X range of the first coordinate
        /// system.
        /// </summary>
        public bool ShowZeroDbLine {
            get { return _zeroDbLineVisible; }
            set {
                // Returning on an unchanged value means repeated sets never add the curve twice.
                if ( _zeroDbLineVisible == value ) {
                    return;
                }

                _zeroDbLineVisible = value;

                if ( _zeroDbLineVisible == true ) {
                    // The curve is built once, with end points taken from the axis's X range at
                    // this moment; later X-range changes do not move them.
                    if ( _lzeroDbCurve == null ) {
                        CoordinateSystem axis = null;

                        // Takes the first key the dictionary yields and stops.
                        foreach ( var coordSystem in coordSystems.Keys ) {
                            axis = coordSystem;
                            break;
                        }

                        // With no coordinate system yet, no curve is made but the flag stays true.
                        // The line then appears only after setting false and then true again once
                        // an axis exists.
                        if ( axis != null ) {
                            _lzeroDbCurve = NewCurve<LineCurve>();
                            _lzeroDbCurve.CoordinateSystem = axis;
                            _lzeroDbCurve.Color = Color.DarkGray;
                            _lzeroDbCurve.DataList = new List<XYPoint>() { new XYPoint(axis.XAxis.Min, 0), new XYPoint(axis.XAxis.Max, 0) };
                        }
                    }

                    if ( _lzeroDbCurve != null ) {
                        // The same curve object is added on each show and removed on each hide.
                        AddCurve(90, _lzeroDbCurve);
                    }
                } else if ( _lzeroDbCurve != null ) {
                    RemoveCurve(_lzeroDbCurve);
                }
            }
        }

        /// <summary>
        /// The getter reports the slider's actual state, which UpdateFractionRange can hold at
        /// false even after true was set here.
        /// </summary>
        public bool ScrollBarInputLevelEnabled {
            get { return inputLevelScrollBar.Enabled; }
            set {
                if ( _scrollBarInputLevelEnabled == value ) {
                    return;
                }
                _scrollBarInputLevelEnabled = value;

                UpdateFractionRange();
            }
        }
        public bool ScrollBarInputLevelVisible {
            get { return inputLevelScrollBar.Visible; }
            set {
                // The caption hides and shows with the slider; positions are recomputed here only
                // on show.
                inputLevelScrollBar.Visible = value;
                LblText.Visible = value;
                if ( value == true ) {
                    UpdateChartScrollBar();
                }
            }
        }
        /// <summary>
        /// Sets the range, then picks LargeChange from its span. For 40..100 the span is 60, so a
        /// page is 5; for 0..10 the span is exactly 10, so a page is 1.
        /// </summary>
        public void ScrollBarInputLevelMinMax(int min, int max) {
            inputLevelScrollBar.Maximum = max;
            inputLevelScrollBar.Minimum = min;
            if ( ( inputLevelScrollBar.Maximum - inputLevelScrollBar.Minimum ) > 10 ) {
                inputLevelScrollBar.LargeChange = 5;
            } else {
                inputLevelScrollBar.LargeChange = 1;
            }


            // Re-mirrors the stored level into the new range. If the level now lies outside it,
            // the setter returns early and the slider stays wherever it was left.
            InputlevelValue = inputlevelValue;

        }
        public bool UpDownButtonVisible {
            get { return BtnIlUp.Visible; }
            set {
                BtnIlDw.Visible = value;
                BtnIlUp.Visible = value;

                if ( value == true ) {
                    UpdateChartUpDownButton();
                }
            }
        }

        /// <summary>
        /// Out-of-range values are dropped without error. The slider position becomes Minimum +
        /// Maximum - level: with range 40..120, level 70 puts the slider at 90 and level 120 puts
        /// it at 40.
        /// </summary>
        public int InputlevelValue {
            get { return inputlevelValue; }
            set {
                if ( value < inputLevelScrollBar.Minimum) {
                    return;
                }
                if (value > inputLevelScrollBar.Maximum) {
                    return;
                }
                // Cleared so that the ValueChanged this assignment causes does not raise
                // InputLevelChanged; the handler sets the flag again after that one call. If the
                // slider does not move, the earlier state is put back.
                bool wasAllowed = allowInputlevelEvent;
                int oldScrollValue = inputLevelScrollBar.Value;
                allowInputlevelEvent = false;
                inputlevelValue = value;
                if ( inputlevelValue == inputLevelScrollBar.Maximum ) {
                    inputLevelScrollBar.Value = inputLevelScrollBar.Minimum;
                } else if ( inputlevelValue == inputLevelScrollBar.Minimum ) {
                    inputLevelScrollBar.Value = inputLevelScrollBar.Maximum;
                } else {
                    // Works out to Maximum + Minimum - level; with 40..120 and level 70 it is 120
                    // - (80 - 50) = 90.
                    inputLevelScrollBar.Value = inputLevelScrollBar.Maximum - ( inputLevelScrollBar.Maximum - inputLevelScrollBar.Minimum - ( inputLevelScrollBar.Maximum - inputlevelValue ) );
                }
                if ( inputLevelScrollBar.Value == oldScrollValue ) {
                    allowInputlevelEvent = wasAllowed;
                }
            }
        }

        /// <summary>
        /// Changing the mode re-evaluates whether the slider is enabled and rewrites the caption.
        /// </summary>
        public FMMode FMMode {
            get {
                return _fmMode;
            }
            set {
                if ( _fmMode == value ) {
                    return;
                }
                _fmMode = value;

                UpdateFractionRange( );
                SetTitlePosition( );
            }
        }

        /// <summary>
        /// Only stores the flag; the slider state and caption pick it up the next time
        /// UpdateFractionRange or SetTitlePosition runs.
        /// </summary>
        public bool FMModeEnabled {
            get { return _fmModeEnabled; }
            set {
                _fmModeEnabled = value;
            }
        }

        /// <summary>
        /// Raised with the input level, not the slider position, when the slider moves and the flag
        /// allows it.
        /// </summary>
        internal event ChartEventDelegate.ChartSelectionHandler InputLevelChanged;

        /// <summary>
        /// Raised by StepYAxisRange after every distinct axis has moved, with the step direction as
        /// argument.
        /// </summary>
        internal event ChartSelectionDelegate.AxisRangeChangedEventHandler AxisRangeChanged;

        /// <summary>
        /// After the base chart updates, the slider and buttons are moved to follow the plot area.
        /// </summary>
        protected override void DoUpdateUi() {
            base.DoUpdateUi();
            UpdateChartScrollBar();
            UpdateChartUpDownButton();
        }


        protected override void OnMouseClick(MouseEventArgs e) {
            if ( _allowResetZoom == false ) {
                return;
            }
            base.OnMouseClick( e );
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            if ( _allowResetZoom == false ) {
                return;
            }
            base.OnMouseUp( e );
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            if ( _allowResetZoom == false ) {
                return;
            }
            base.OnMouseDown( e );
        }

        internal bool GetReverseYAxis() {
            return _reverseYAxis;
        }

        /// <summary>
        /// Stores the flag only; axes take the new orientation on the next ApplyYAxisRange or
        /// StepYAxisRange.
        /// </summary>
        internal void SetReverseYAxis(bool value) {
            _reverseYAxis = value;
        }

        /// <summary>
        /// Only read by the Y-axis methods; when true, they also need the secondary step set.
        /// </summary>
        internal void SetSecondaryGridEnabled(bool value) {
            _decadeLinesVisible = value;
        }

        /// <summary>
        /// Needed only while the secondary grid is enabled, otherwise never read.
        /// </summary>
        internal void SetSecondaryGridStep(int value) {
            _decadeFan = value;
        }

        /// <summary>
        /// Must be called before either Y-axis method, because both throw while this step is still
        /// int.MaxValue.
        /// </summary>
        internal void SetPrimaryGridStep(int value) {
            _fractionFan = value;
        }

        internal bool GetChartEnabled() {
            return base.Enabled;
        }

        internal void SetAllowResetZoom(bool value) {
            _allowResetZoom = value;
        }

        /// <summary>
        /// Sets the caption 22 px above the slider's top, with its right edge 13 px past the
        /// slider's right edge. With slider Right 500, top 40 and caption width 120, it goes to
        /// (393, 18).
        /// </summary>
        private void SetTitlePosition() {
            // Shows the input level unless FM mode is both enabled and active; in that case the
            // mode's own text replaces it.
            if ( ( FMModeEnabled != true ) || ( FMMode.Enabled() != true ) ) {
                LblText.Text = string.Format("Input level: {0} {1}", inputlevelValue, REMCommon.Properties.Resource.textDB);
            }
            else {
                LblText.Text = FMMode.AsText();
            }
            Point location = new Point( inputLevelScrollBar.Right, inputLevelScrollBar.Location.Y );

            int width = LblText.Size.Width;
            location.Y -= 22;
            location.X = location.X - width + 13;
            // Brought to the front and given a white background so it draws over the chart.
            LblText.BringToFront();
            LblText.BackColor = Color.White;
            LblText.ForeColor = TitleTextColor;
            LblText.Location = location;
            LblText.Update();

        }

        /// <summary>
        /// Forces the slider off while FM mode is enabled and active; otherwise it follows the
        /// requested state.
        /// </summary>
        private void UpdateFractionRange() {

            if ( FMModeEnabled == true && FMMode.Enabled() == true ) {
                inputLevelScrollBar.Enabled = false;
            } else {
                inputLevelScrollBar.Enabled = _scrollBarInputLevelEnabled;
            }
        }

        /// <summary>
        /// Sets every distinct Y axis to the span from decade to fraction, shifted in steps of 10
        /// until inside the YaxisDefines bounds. If MaxValue() gave 0, fraction 25 and decade -35
        /// would become -5 and -65 after three shifts. Returns false only when no coordinate system
        /// exists.
        /// </summary>
        internal bool ApplyYAxisRange(int decade, int fraction) {
            if ( _fractionFan == int.MaxValue )
                throw new ArgumentException("call SetDecadeFan first");

            if (coordSystems.Count <= 0) {
                return false;
            }
            double max = fraction;
            double min = decade;

            // Each shift moves both ends together, so the span is kept; max is brought down first,
            // then min up.
            while ( max > YaxisDefines.MaxValue( ) )
            {
                max -= 10;
                min -= 10;
            }
            while ( min < YaxisDefines.MinValue( ) )
            {
                min += 10;
                max += 10;
            }

            // Coordinate systems sharing one YAxis (compared with ==) are kept once, so each axis
            // is reconfigured a single time.
            List<CoordinateSystem> axisArray = new List<CoordinateSystem>();
            foreach ( var viewAxis in coordSystems.Keys) {
                CoordinateSystem axis = viewAxis;

                CoordinateSystem holder = axisArray.Find(obj=>obj.YAxis == axis.YAxis);

                if (holder == null) {
                    axisArray.Add(axis);
                }
            }
            foreach ( var axis in axisArray ) {

                // In reverse mode labels come from GetRange(max, min), the opposite order to the
                // normal branch's GetRange(min, max).
                if ( _reverseYAxis == true ) {
                    // Both checks may pass, in which case the axis is cleared and given the same
                    // range twice.
                    if ( axis.YAxis.Min < YaxisDefines.MaxValue( ) ) {
                        axis.YAxis.ClearGridLines( );
                        axis.YAxis.ClearLabels( ) ;
                        axis.YAxis.Max = max ;
                        axis.YAxis.Min = min ;
                        axis.YAxis.SetAutoGrid( _fractionFan, LineStyle.Default ) ;
                        axis.YAxis.AddMultipleLabels( 1, YaxisDefines.GetRange( max, min ) ) ;                            
                    }
                    if ( axis.YAxis.Max > YaxisDefines.MinValue( ) ) {
                        axis.YAxis.ClearGridLines( );
                        axis.YAxis.ClearLabels( ) ;
                        axis.YAxis.Max = max ;
                        axis.YAxis.Min = min ;
                        axis.YAxis.SetAutoGrid( _fractionFan, LineStyle.Default ) ;
                        axis.YAxis.AddMultipleLabels( 1, YaxisDefines.GetRange( max, min ) );
                    }

                    if ( _decadeLinesVisible == true ) {
                        // Thrown after earlier axes in the list have already taken the new range,
                        // leaving the axes partly updated.
                        if ( _decadeFan == int.MaxValue ) {
                            throw new Exception( "Trying to adjust Y axis with visible decade fan when there is no known fan" );
                        }

                        // Both grids go on the same axis, the primary with 2.0f and the secondary
                        // with 1.0f.
                        axis.YAxis.SetAutoGrid( _fractionFan,LineStyle.Default, 2.0f ) ;
                        axis.YAxis.SetAutoGrid( _decadeFan, LineStyle.Default, 1.0f ) ;

                    } else {
                        axis.YAxis.SetAutoGrid( _fractionFan, LineStyle.Default ) ;
                    }
                    axis.YAxis.AddMultipleLabels( 1, YaxisDefines.GetRange( max, min ) ) ;
                } else {
                    // Normal orientation clears the axis, then sets range, grid and labels in a
                    // single pass.
                    axis.YAxis.ClearGridLines( );
                    axis.YAxis.ClearLabels( ) ;
                    axis.YAxis.Max = max ;
                    axis.YAxis.Min = min ;
                    axis.YAxis.SetAutoGrid( _fractionFan, LineStyle.Default ) ;
                    axis.YAxis.AddMultipleLabels( 1, YaxisDefines.GetRange( min, max ) ) ;

                    if ( _decadeLinesVisible == true ) {
                        axis.YAxis.SetAutoGrid( _fractionFan,LineStyle.Default, 2.0f ) ;

                        if ( _decadeFan == int.MaxValue ) {
                            throw new Exception( "Trying to adjust Y axis with visible decade fan when there is no known fan" );
                        }

                        axis.YAxis.SetAutoGrid( _decadeFan, LineStyle.Default, 1.0f ) ;

                    } else {
                        axis.YAxis.SetAutoGrid( _fractionFan, LineStyle.Default ) ;
                    }
                    axis.YAxis.AddMultipleLabels( 1, YaxisDefines.GetRange( min, max ) ) ;
                }
            }

            return true;
        }

        /// <summary>
        /// Moves every distinct Y axis by one YaxisDefines step on both ends. In normal orientation
        /// an increase uses GetNextValue. In reverse orientation an increase uses GetPreviousValue,
        /// so the up button moves the other way along the value scale.
        /// </summary>
        internal bool StepYAxisRange(bool increase) {
            if ( _fractionFan == int.MaxValue ) {
                throw new ArgumentException("call SetDecadeFan first");
            }
            if (coordSystems.Count <= 0) {
                return false;
            }

            // First pass collects the distinct axes and checks the bound for the requested
            // direction. If any axis has reached it, the method returns false before changing
            // anything or raising AxisRangeChanged.
            List<CoordinateSystem> axisArray = new List<CoordinateSystem>();
            foreach ( var viewAxis in coordSystems.Keys) {
                CoordinateSystem axis = viewAxis;

                CoordinateSystem holder = axisArray.Find(obj=>obj.YAxis==axis.YAxis);

                if (holder == null) {
                    axisArray.Add(axis);

                    // In reverse mode a decrease stops once Min has reached MaxValue(), and an
                    // increase stops once Max has reached MinValue(). In normal mode an increase
                    // stops at Max >= MaxValue(), and a decrease at Min <= MinValue().
                    if ( _reverseYAxis == true ) {
                        if ( increase == false ) {
                            if ( axis.YAxis.Min >= YaxisDefines.MaxValue( ) ) {
                                return false;
                            }
                        } else if ( axis.YAxis.Max <= YaxisDefines.MinValue( ) ) {
                            return false;
                        }
                    } else if ( increase == true ) {
                        if ( axis.YAxis.Max >= YaxisDefines.MaxValue( ) ) {
                            return false;
                        }
                    } else if ( axis.YAxis.Min <= YaxisDefines.MinValue( ) ) {
                        return false;
                    }
                }
            }

            // Second pass applies the step; its guards match the first pass's checks, so every
            // collected axis passes them.
            foreach ( var axis in axisArray ) {

                if ( _reverseYAxis == true ) {
                    if ( increase == false ) {
                        if ( axis.YAxis.Min < YaxisDefines.MaxValue( ) ) {

                            // Grid lines are cleared before the new bounds are computed and set;
                            // labels are rebuilt after the grid.
                            axis.YAxis.ClearGridLines( );
                            double max = YaxisDefines.GetNextValue( axis.YAxis.Max );
                            double min = YaxisDefines.GetNextValue( axis.YAxis.Min );
                            axis.YAxis.ClearLabels( );
                            axis.YAxis.Max = max;
                            axis.YAxis.Min = min;

                            if ( _decadeLinesVisible == true ) {
                                if ( _decadeFan == int.MaxValue ) {
                                    throw new Exception( "Trying to adjust Y axis with visible decade fan when there is no known fan" );
                                }

                                axis.YAxis.SetAutoGrid( _fractionFan,LineStyle.Default, 2.0f ) ;
                                axis.YAxis.SetAutoGrid( _decadeFan, LineStyle.Default, 1.0f ) ;
                            } else {
                                axis.YAxis.SetAutoGrid( _fractionFan, LineStyle.Default ) ;
                            }
                            axis.YAxis.AddMultipleLabels( 1, YaxisDefines.GetRange( max, min ) ) ;
                        }
                    } else if ( axis.YAxis.Max > YaxisDefines.MinValue( ) ) {

                        axis.YAxis.ClearGridLines( );
                        double max = YaxisDefines.GetPreviousValue( axis.YAxis.Max );
                        double min = YaxisDefines.GetPreviousValue( axis.YAxis.Min );
                        axis.YAxis.ClearLabels( );
                        axis.YAxis.Max = max;
                        axis.YAxis.Min = min;

                        if ( _decadeLinesVisible == true ) {
                            if ( _decadeFan == int.MaxValue ) {
                                throw new Exception( "Trying to adjust Y axis with visible decade fan when there is no known fan" );
                            }

                            axis.YAxis.SetAutoGrid( _fractionFan,LineStyle.Default, 2.0f ) ;
                            axis.YAxis.SetAutoGrid( _decadeFan, LineStyle.Default, 1.0f ) ;
                        } else {
                            axis.YAxis.SetAutoGrid( _fractionFan,LineStyle.Default ) ;
                        }
                        axis.YAxis.AddMultipleLabels( 1, YaxisDefines.GetRange( max, min ) ) ;
                    }
                } else {
                    if ( increase == true ) {
                        if ( axis.YAxis.Max < YaxisDefines.MaxValue( ) ) {

                            axis.YAxis.ClearGridLines( );
                            double max = YaxisDefines.GetNextValue( axis.YAxis.Max );
                            double min = YaxisDefines.GetNextValue( axis.YAxis.Min );
                            axis.YAxis.ClearLabels( );
                            axis.YAxis.Max = max;
                            axis.YAxis.Min = min;

                            if ( _decadeLinesVisible == true ) {
                                if ( _decadeFan == int.MaxValue ) {
                                    throw new Exception( "Trying to adjust Y axis with visible decade fan when there is no known fan" );
                                }

                                axis.YAxis.SetAutoGrid( _fractionFan,LineStyle.Default, 2.0f ) ;
                                axis.YAxis.SetAutoGrid( _decadeFan, LineStyle.Default, 1.0f ) ;

                            } else {
                                axis.YAxis.SetAutoGrid( _fractionFan, LineStyle.Default ) ;
                            }
                            axis.YAxis.AddMultipleLabels( 1, YaxisDefines.GetRange( min, max ) ) ;
                        }
                    } else if ( axis.YAxis.Min > YaxisDefines.MinValue( ) ) {
                        axis.YAxis.ClearGridLines( );
                        double max = YaxisDefines.GetPreviousValue( axis.YAxis.Max );
                        double min = YaxisDefines.GetPreviousValue( axis.YAxis.Min );
                        axis.YAxis.ClearLabels( );
                        axis.YAxis.Max = max;
                        axis.YAxis.Min = min;

                        if ( _decadeLinesVisible == true ) {
                            if ( _decadeFan == int.MaxValue ) {
                                throw new Exception( "Trying to adjust Y axis with visible decade fan when there is no known fan" );
                            }

                            axis.YAxis.SetAutoGrid( _fractionFan,LineStyle.Default, 2.0f ) ;
                            axis.YAxis.SetAutoGrid( _decadeFan, LineStyle.Default, 1.0f ) ;

                        } else {
                            axis.YAxis.SetAutoGrid( _fractionFan, LineStyle.Default ) ;
                        }
                        axis.YAxis.AddMultipleLabels( 1, YaxisDefines.GetRange( min, max ) ) ;
                    }

                }
            }

            // Reached only when every axis has moved; the direction is passed through as given.
            if ( AxisRangeChanged != null ) {
                AxisRangeChanged(this, increase);
            }

            return true;
        }


        /// <summary>
        /// Places the slider just right of the plot area and as tall as it, then moves the caption
        /// along with it.
        /// </summary>
        private void UpdateChartScrollBar() {

            if ( coordSystems.Count <= 0 ) {
                return;
            }

            // Uses the last marked coordinate system, or the last one when none is marked.
            CoordinateSystem axisInterface = null;
            foreach ( var viewAxis in coordSystems.Keys) {
                axisInterface = viewAxis;
            }

            foreach ( var viewAxis in coordSystems.Keys) {
                if ( viewAxis.Marked == false ) {
                    continue;
                }
                axisInterface = viewAxis;
            }

            // The fixed X values 100 and 12000 are projected, so the slider's horizontal place
            // depends on where those values fall on the X axis, not on the axis range.
            XYPoint xyPointMin;
            xyPointMin.X = 100;
            xyPointMin.Y = axisInterface.YAxis.Min;
            XYPoint xyPointMax;
            xyPointMax.X = 12000;
            xyPointMax.Y = axisInterface.YAxis.Max;

            Point point = axisInterface.ToScreen( xyPointMin );
            Point point2 = axisInterface.ToScreen( xyPointMax );
            // Height is point.Y - point2.Y because screen Y grows downward; the rectangle's Y is
            // the lower edge.
            Rectangle rectangle = new Rectangle( point.X, point.Y, point2.X - point.X, point.Y - point2.Y );


            // With point (60, 400) and point2 (700, 50), width is 640 and height 350, so the
            // slider goes to (702, 50) and is 350 px tall.
            int x = rectangle.X + rectangle.Width + 2;
            int y = rectangle.Y - rectangle.Height;

            inputLevelScrollBar.BringToFront();
            inputLevelScrollBar.Location = new Point(x,y);

            Size newSize = inputLevelScrollBar.Size;

            // A slider with no width yet is given 12 px.
            if(newSize.Width<=0)
                newSize.Width=12;
            newSize.Height= rectangle.Height;
            inputLevelScrollBar.Size = newSize;


            // The caption's place depends on the slider's new bounds, so it is set afterwards.
            SetTitlePosition();
        }

        /// <summary>
        /// Puts the up button 25 px left of the plot area and 30 px above its top, and the down
        /// button 5 px below its bottom. It uses the full X and Y ranges of the same coordinate
        /// system UpdateChartScrollBar picks.
        /// </summary>
        private void  UpdateChartUpDownButton() {

            if ( coordSystems.Count <= 0 ) {
                return;
            }

            CoordinateSystem axisInterface = null;
            foreach ( var viewAxis in coordSystems.Keys) {
                axisInterface = viewAxis;
            }

            foreach ( var viewAxis in coordSystems.Keys) {
                if ( viewAxis.Marked == false ) {
                    continue;
                }
                axisInterface = viewAxis;
            }

            XYPoint xyPointMin;
            xyPointMin.X = axisInterface.XAxis.Min;
            xyPointMin.Y = axisInterface.YAxis.Min;
            XYPoint xyPointMax;
            xyPointMax.X = axisInterface.XAxis.Max;
            xyPointMax.Y = axisInterface.YAxis.Max;

            Point point = axisInterface.ToScreen( xyPointMin );
            Point point2 = axisInterface.ToScreen( xyPointMax );
            Rectangle rectangle = new Rectangle( point.X, point.Y, point2.X - point.X, point.Y - point2.Y );

            // With point (60, 400) and point2 (700, 50), both buttons sit at x 35, the up button
            // at y 20 and the down button at y 405.
            int x = rectangle.X - 25;
            int y = rectangle.Y - rectangle.Height - 30;

            BtnIlUp.Location = new Point(x,y);

            y = rectangle.Y + 5;

            BtnIlDw.Location = new Point(x,y);
        }


        /// <summary>
        /// Calls from another thread are re-posted to the UI thread and handled there.
        /// </summary>
        private void OnScrollBarInputlevelValueChanged(object objSender, EventArgs argsEvent ) {

            if ( this.InvokeRequired == true ) {
                BeginInvoke( new EventHandler( OnScrollBarInputlevelValueChanged ), new object[ 2 ] { objSender, argsEvent } );
                return;
            } 

            int result;

            // Converts back with the same mirror as the setter: with range 40..120, slider 90
            // gives level 70.
            if ( inputLevelScrollBar.Value == inputLevelScrollBar.Maximum ) {
                result = inputLevelScrollBar.Minimum;
            } else if ( inputLevelScrollBar.Value == inputLevelScrollBar.Minimum ) {
                result = inputLevelScrollBar.Maximum;
            } else {
                result = inputLevelScrollBar.Maximum - ( inputLevelScrollBar.Maximum - inputLevelScrollBar.Minimum - ( inputLevelScrollBar.Maximum - inputLevelScrollBar.Value ) );
            }
            inputlevelValue = result;

            // Suppressed while the flag is false, which covers the first change after construction
            // and changes made through InputlevelValue. The flag is set afterwards, so the next
            // user move raises the event.
            if ( InputLevelChanged != null && allowInputlevelEvent == true ) {
                InputLevelChanged(this, result);
            }
            allowInputlevelEvent = true;

            SetTitlePosition();

            Invalidate();
        }

        /// <summary>
        /// The down button steps the Y range down. The bool result is discarded, so a press at the
        /// bound changes nothing and raises no event.
        /// </summary>
        private void OnBtnIlValueDown(object objSender, EventArgs argsEvent ) {

            if ( this.InvokeRequired == true ) {
                BeginInvoke( new EventHandler( OnBtnIlValueDown ), new object[ 2 ] { objSender, argsEvent } );
                return;
            } 

            StepYAxisRange(false);
        }
        /// <summary>
        /// The up button steps the Y range up, with the same thread handling and ignored result as
        /// the down button.
        /// </summary>
        private void OnBtnIlValueUp( object objSender, EventArgs argsEvent ) {

            if ( this.InvokeRequired == true ) {
                BeginInvoke( new EventHandler( OnBtnIlValueUp ), new object[ 2 ] { objSender, argsEvent } );
                return;
            } 

            StepYAxisRange(true);
        }

        /// <summary>
        /// Disposes the component container when disposing, then the base chart.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates the slider, buttons, caption and tooltip, applies resources, wires the slider's
        /// ValueChanged and both Click handlers, and adds them as child controls. The slider's
        /// Value is set to 40 before ValueChanged is subscribed, so that assignment does not call
        /// the handler. Each control is moved to child index 0 in turn, leaving the caption
        /// frontmost.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( REMChart ) );
            inputLevelScrollBar = new ZenveNo.UI.VScrollBar();
            BtnIlDw = new ZenveNo.UI.IconButton();
            BtnIlUp = new ZenveNo.UI.IconButton();
            LblText = new System.Windows.Forms.Label();
            toolTip = new ZenveNo.UI.ToolTip();
            SuspendLayout();

            resources.ApplyResources( inputLevelScrollBar, "inputLevelScrollBar" );
            inputLevelScrollBar.BackColor = Color.White;
            inputLevelScrollBar.ForeColor = Color.White;
            inputLevelScrollBar.LargeChange = 5;
            inputLevelScrollBar.Minimum = 40;
            inputLevelScrollBar.Name = "inputLevelScrollBar";
            inputLevelScrollBar.PaintType = ZenveNo.UI.VScrollBar.PaintTypes.Custom;
            inputLevelScrollBar.TabStop = true;
            toolTip.SetToolTip( inputLevelScrollBar, resources.GetString( "inputLevelScrollBar.ToolTip" ) );
            inputLevelScrollBar.Value = 40;
            inputLevelScrollBar.ValueChanged += new EventHandler( OnScrollBarInputlevelValueChanged );

            BtnIlDw.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            resources.ApplyResources( BtnIlDw, "BtnIlDw" );
            BtnIlDw.ImageTransparentColor = Color.Empty;
            BtnIlDw.Name = "BtnIlDw";
            toolTip.SetToolTip( BtnIlDw, resources.GetString( "BtnIlDw.ToolTip" ) );
            BtnIlDw.Click += new EventHandler( OnBtnIlValueDown );

            BtnIlUp.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            resources.ApplyResources( BtnIlUp, "BtnIlUp" );
            BtnIlUp.ImageTransparentColor = Color.Silver;
            BtnIlUp.Name = "BtnIlUp";
            toolTip.SetToolTip( BtnIlUp, resources.GetString( "BtnIlUp.ToolTip" ) );
            BtnIlUp.Click += new EventHandler( OnBtnIlValueUp );

            resources.ApplyResources( LblText, "LblText" );
            LblText.ForeColor = Color.Black;
            LblText.Name = "LblText";

            toolTip.BackColor = Color.Transparent;
            toolTip.OwnerDraw = true;

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            Controls.Add( LblText );
            Controls.Add( BtnIlDw );
            Controls.Add( BtnIlUp );
            Controls.Add( inputLevelScrollBar );
            Name = "REMChart";
            resources.ApplyResources( this, "$this" );
            Controls.SetChildIndex( inputLevelScrollBar, 0 );
            Controls.SetChildIndex( BtnIlUp, 0 );
            Controls.SetChildIndex( BtnIlDw, 0 );
            Controls.SetChildIndex( LblText, 0 );
            ResumeLayout( false );
            PerformLayout();
        }

    }
}
