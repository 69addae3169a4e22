/*
 * Plots a directionality test as three line curves: a main curve of the test's measurement data on
 * one coordinate system, and blue and red curves of its left and right measurements on a second
 * one. The constructor creates and binds the three point lists. UpdateCurve refills all three
 * through SmoothData with the settings' smoothing index. HighlightCurve and RemoveCurve act on all
 * three curves together, and GetAdditionalCurves hands out the two side curves. The indexed
 * constructor takes the side curves off the chart again, so only the main curve shows.
 */
using System.Collections.Generic;
using ZenveNo.MelleFen;
using System.Drawing;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.HIT.TestUI;
using ZALNERO.HIT.SettingsData;

namespace DirectionalityCurves
{
    class DirectionalityTestUi : ZALNERO.HIT.TestUI.TestUI
    {
        #region Fields (5) 

        /// <summary>
        /// Bound as the main curve's DataList in the constructor; UpdateCurve passes it by ref to
        /// SmoothData together with the test's MeasurementData.
        /// </summary>
        List<XYPoint> mainPoints;
        /// <summary>
        /// Point lists for the blue left and red right curves, refilled from LeftMeasurements and
        /// RightMeasurements.
        /// </summary>
        List<XYPoint> leftPoints;
        List<XYPoint> rightPoints;

        /// <summary>
        /// Both side curves use the second coordinate system passed to the constructor, not the
        /// main curve's.
        /// </summary>
        Curve leftCurve;
        Curve rightCurve;
        #endregion Fields 

        #region Constructors (2) 

        /// <summary>
        /// Runs the full constructor first, which already adds the side curves. It then labels the
        /// main curve with idx instead of the handle string and removes the side curves from the
        /// chart, so only the main curve is drawn; e.g. idx 3 shows the label "3".
        /// </summary>
        public DirectionalityTestUi( ZALNERO.HIT.TestData.TestData t, ZenveNo.MelleFen.CoordinateSystem cooSystem, ZenveNo.MelleFen.CoordinateSystem cooSystem2, ZALNERO.HIT.TestUI.HITChart hitChart, int idx ) : this( t, cooSystem, cooSystem2, hitChart )
        {
            ( ( LineCurve )curve ).CurveTextMarker.Text = idx.ToString();

            hitChart.RemoveCurve( leftCurve );
            hitChart.RemoveCurve( rightCurve );

            // Refreshes colour, visibility and smoothed points after the label change; the side
            // point lists are still refilled even though their curves are off the chart.
            UpdateCurve();
        }

        public DirectionalityTestUi( ZALNERO.HIT.TestData.TestData t, ZenveNo.MelleFen.CoordinateSystem cooSystem, ZenveNo.MelleFen.CoordinateSystem cooSystem2, ZALNERO.HIT.TestUI.HITChart hitChart )
            : base( t, null )
        {
            mainPoints = new List<XYPoint>();
            leftPoints = new List<XYPoint>();
            rightPoints = new List<XYPoint>();

            // graph and curve are the members the other overrides draw and remove through, so they
            // are set before any chart work.
            graph = hitChart;
            curve = hitChart.NewCurve<LineCurve>();
            curve.CoordinateSystem = cooSystem;
            curve.DataList = mainPoints;

            AddFrequencyLines();
            ( ( LineCurve )curve ).CurveTextMarker.Font = new Font( "Microsoft Sans Serif", 8, FontStyle.Regular, GraphicsUnit.Pixel );
 
            leftCurve = hitChart.NewCurve<LineCurve>();
            leftCurve.CoordinateSystem = cooSystem2;
            leftCurve.Color = Color.Blue;
            leftCurve.DataList = leftPoints;              

            rightCurve = hitChart.NewCurve<LineCurve>();
            rightCurve.CoordinateSystem = cooSystem2;
            rightCurve.Color = Color.Red;
            rightCurve.DataList = rightPoints;

            graph.ScrollBarInputLevelVisible = false;                                   

            // Only a test that already has measurements gets its handle string as label and an
            // immediate refresh; an empty test starts with empty curves.
            if ( this.testData.MeasurementData.Count > 0 )
            {
                ( ( LineCurve )curve ).CurveTextMarker.Text = testData.CurveHandleString;
                this.UpdateCurve();
            }


            // Overlay tests are drawn gray; otherwise the stored ARGB value from CurveColor is
            // used. UpdateCurve repeats this choice on every refresh.
            if ( this.testData.ColorAsOverlay )
            {
                curve.Color = Color.Gray;
            }
            else 
            {
                curve.Color = Color.FromArgb( testData.CurveColor );
            }
            
            hitChart.AddCurve( leftCurve );
            hitChart.AddCurve( rightCurve );
            hitChart.AddCurve( this.curve  );
        }

        #endregion Constructors 

        #region Methods (2) 

        // Public Methods (2) 

        public override void ClearCurve()
        {          
            // Empties all three point lists in place.
            curve.DataList.Clear();            
            rightCurve.DataList.Clear();
            leftCurve.DataList.Clear();
        }

        public override void UpdateCurve()
        {
            // Locks on the instance so refreshes from different callers do not interleave; any
            // exception in the body is swallowed and the curves keep whatever state they had
            // reached.
            lock( this )
            {
                try
                {
                    if( testData.ColorAsOverlay )
                    {
                        curve.Color = Color.Gray;
                    }
                    else
                    {
                        curve.Color = Color.FromArgb( testData.CurveColor );
                    }

                    // HideCurve hides or shows the main and both side curves together.
                    this.curve.Hidden = testData.HideCurve;
                    this.leftCurve.Hidden = testData.HideCurve;
                    this.rightCurve.Hidden = testData.HideCurve;

                    // The cast to DirectionalityTest gives access to the left and right
                    // measurement lists; all three series use the same smoothing index.
                    this.SmoothData( testData.Settings.SmoothingIndex, ( testData as DirectionalityTest ).MeasurementData, ref mainPoints );
                    this.SmoothData( testData.Settings.SmoothingIndex, ( testData as DirectionalityTest ).LeftMeasurements, ref leftPoints );
                    this.SmoothData( testData.Settings.SmoothingIndex, ( testData as DirectionalityTest ).RightMeasurements, ref rightPoints );

                    this.curve.DataChanged();                    
                }
                catch
                {
                }

            }
        }
  
        #endregion Methods 

        // Public Properties (2) 

        public override bool HighlightCurve
        {
            set
            {
                // Highlighting applies only to a finished test: width 3 on all three curves and an
                // orange marker at alpha 50 with an arrow box. Otherwise the curves get width 1
                // and a framed, unmarked box. The text colour follows the main curve's colour in
                // both branches.
                if ( value && testData.TestIsFinished )
                {
                    ( ( LineCurve )curve ).LineWidth = 3;
                    ( ( LineCurve )leftCurve ).LineWidth = 3;
                    ( ( LineCurve )rightCurve ).LineWidth = 3;

                    ( ( LineCurve )curve ).CurveTextMarker.Marked = true;
                    ( ( LineCurve )curve ).CurveTextMarker.FillColor = Color.FromArgb( 50, Color.Orange );
                    ( ( LineCurve )curve ).CurveTextMarker.TextBoxStyle = TextBoxStyle.Arrow;
                    // define the color of the text
                    ( ( LineCurve )curve ).CurveTextMarker.TextColor = this.curve.Color;
                }
                else
                {
                    ( ( LineCurve )curve ).LineWidth = 1;
                    ( ( LineCurve )leftCurve ).LineWidth = 1;
                    ( ( LineCurve )rightCurve ).LineWidth = 1;

                    ( ( LineCurve )curve ).CurveTextMarker.Marked = false;
                    ( ( LineCurve )curve ).CurveTextMarker.TextBoxStyle = TextBoxStyle.Frame;
                    // define the color of the text
                    ( ( LineCurve )curve ).CurveTextMarker.TextColor = this.curve.Color;
                }
            }
        }

        /// <summary>
        /// Exposes the left and right curves as the extra curves belonging to this test.
        /// </summary>
        public override Curve[] GetAdditionalCurves()
        {
            return new Curve[] { leftCurve, rightCurve };
        }

        public override bool CurveTextMarkerVisible
        {
            get
            {
                return ( ( LineCurve )curve ).TextMarkerVisible;
            }

            set
            {
            }
        }

        /// <summary>
        /// Takes the frequency lines and all three curves off the chart.
        /// </summary>
        public override void RemoveCurve()
        {
            this.RemoveFrequencyLines();

            graph.RemoveCurve( leftCurve );
            graph.RemoveCurve( rightCurve );
            graph.RemoveCurve( this.curve );

        }

        public override void ShowCurve()
        {

        }

        public override void UpdateFinallyCurve( ZenveNo.MelleFen.Curve yCurve_, ZenveNo.MelleFen.Curve xyCurve_ )
        {
            // A test is marked finished only when it has at least one measurement.
            if ( testData.MeasurementData.Count > 0 )
            {
                testData.TestIsFinished = true;
            }

        }
    }
}
