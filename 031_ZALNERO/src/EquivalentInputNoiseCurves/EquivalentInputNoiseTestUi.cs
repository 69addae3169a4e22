/*
 * Shows an equivalent input noise test either as a smoothed line curve or, in the other display
 * type, as bars that later turn into a flat line at the test's EQUNoiseInput level. The
 * constructor creates the line curve and two bar curves on one coordinate system, picks the mode
 * from the test's DisplayType, and adds all three to the chart. UpdateCurve is the single refresh
 * path. In smoothed mode it smooths MeasurementData into the line. In bar mode it draws level bars
 * from the first and last samples while the test runs, and the flat line once the test is finished
 * or read-only. UpdateFinallyCurve ends a bar-mode run by adding the level line and removing the
 * bars.
 */
using System.Collections.Generic;
using System.Drawing;
using ZenveNo.MelleFen;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.TestUI;

namespace EquivalentInputNoiseCurves
{
    class EquivalentInputNoiseTestUi : ZALNERO.HIT.TestUI.TestUI
    {
        #region Fields (8) 

        /// <summary>
        /// Bound as the line curve's DataList; SmoothData refills it by ref in smoothed mode, while
        /// bar mode writes straight into curve.DataList.
        /// </summary>
        List<XYPoint> smoothedPoints;
        List<XYPoint> unusedPointsA;
        List<XYPoint> unusedPointsB;

        /// <summary>
        /// Each bar gets a point at the y-axis minimum in DataList and a level point in DataList2;
        /// the black difference bar has BarOffset -2 and carries the same value as the level bar
        /// once there is more than one sample.
        /// </summary>
        BarCurve levelBar;
        BarCurve differenceBar;

        /// <summary>
        /// Colour given to the level bar at construction.
        /// </summary>
        Color levelBarColor;

        /// <summary>
        /// The test data cast once to its concrete type so its smoothing settings,
        /// CurveHandleString and EQUNoiseInput can be read.
        /// </summary>
        ZALNERO.HIT.TestData.EquivalentInputNoiseTest noiseTest;

        /// <summary>
        /// True for the smoothed line display; false selects the bar display. Set from DisplayType
        /// in the constructor.
        /// </summary>
        bool showSmoothed;

        #endregion Fields 

        #region Constructors (2) 

        public EquivalentInputNoiseTestUi
        (
          ZALNERO.HIT.TestData.TestData t
        , ZenveNo.MelleFen.CoordinateSystem cooSystem
        , ZALNERO.HIT.TestUI.HITChart hitChart
        , int idx
        )
          : this( t, cooSystem, hitChart )
        {

            // Goes through the property setter, which still hides the marker while the test is
            // unfinished and sets the label to the handle string, so the index is written after it.
            this.CurveTextMarkerVisible = true;
            ( ( LineCurve )curve ).CurveTextMarker.Text = idx.ToString();
            // Refreshes once more with the index label in place; the setter above has already run
            // UpdateCurve once.
            this.UpdateCurve();
        }

        public EquivalentInputNoiseTestUi( ZALNERO.HIT.TestData.TestData t
                                , ZenveNo.MelleFen.CoordinateSystem cooSystem
                                , ZALNERO.HIT.TestUI.HITChart hitChart )
            : base( t, null )
        {
            smoothedPoints = new List<XYPoint>();
            unusedPointsA = new List<XYPoint>();
            unusedPointsB = new List<XYPoint>();

            levelBarColor = Color.Aqua;

            showSmoothed = true;

            // The cast throws InvalidCastException if t is not an EquivalentInputNoiseTest, so
            // this UI works only with that test type.
            noiseTest = ( ZALNERO.HIT.TestData.EquivalentInputNoiseTest )testData;

            graph = hitChart;
            curve = hitChart.NewCurve<LineCurve>();
            curve.CoordinateSystem = cooSystem;
            curve.DataList = smoothedPoints;

            AddFrequencyLines();

            // DisplayType.Curve means the smoothed line; any other value switches UpdateCurve and
            // UpdateFinallyCurve to the bar path.
            if ( ( ( ZALNERO.HIT.TestData.EquivalentInputNoiseTest )t ).DisplayType == EquivalentInputNoiseDisplay.Curve )
            {
                showSmoothed = true;
            }
            else
            {
                showSmoothed = false;
            }
            // Refreshes early when measurements exist; the constructor refreshes again at its end,
            // after the bar curves exist.
            if ( this.testData.MeasurementData.Count > 0 )
            {
                ( ( LineCurve )curve ).CurveTextMarker.Text = testData.CurveHandleString;
                this.UpdateCurve();
            }
            if ( this.testData.ColorAsOverlay )
            {
                curve.Color = Color.Gray;
            }
            else
            {
                curve.Color = Color.FromArgb( this.testData.CurveColor );
            }
            ( ( LineCurve )curve ).CurveTextMarker.Font = new Font( "Microsoft Sans Serif", 8, FontStyle.Regular, GraphicsUnit.Pixel );

            levelBar = hitChart.NewCurve<BarCurve>();
            levelBar.CoordinateSystem = cooSystem;
            levelBar.Color = levelBarColor;
            levelBar.BarWidth = 2;

            differenceBar = hitChart.NewCurve<BarCurve>();
            differenceBar.CoordinateSystem = cooSystem;
            differenceBar.Color = Color.Black;
            differenceBar.BarWidth = 2;
            differenceBar.BarOffset = -2;

            hitChart.AddCurve( levelBar );
            hitChart.AddCurve( differenceBar );
            hitChart.AddCurve( this.curve );
            // Final refresh with all curves in place, so the bars get their first values here.
            this.UpdateCurve();
        }

        #endregion Constructors 

        #region Methods (2) 

        // Public Methods (2) 

        public override void ClearCurve()
        {
            ( curve as LineCurve ).DataList.Clear();
        }

        public override void UpdateCurve()
        {
            // Any exception in the body is swallowed and leaves the curves partly updated, but
            // graph.UpdateUi below still runs because it sits outside the try.
            lock ( this )
            {
                try
                {
                    if ( testData.ColorAsOverlay )
                    {
                        curve.Color = Color.Gray;
                    }
                    else
                    {
                        curve.Color = Color.FromArgb( testData.CurveColor );
                    }
                    // HideCurve controls the line and both bars together.
                    this.curve.Hidden = testData.HideCurve;
                    this.levelBar.Hidden = testData.HideCurve;
                    this.differenceBar.Hidden = testData.HideCurve;

                    if ( showSmoothed )
                    {
                        this.SmoothData( noiseTest.Settings.SmoothingIndex, noiseTest.MeasurementData, ref smoothedPoints );
                        this.curve.DataChanged();
                    }
                    else
                    {
                        // A finished or read-only test shows its single noise level as a flat
                        // line; no bar data is touched here.
                        if ( testData.TestIsFinished || testData.ReadOnly )
                        {
                            // When EQUNoiseInput is -1 the line is left as it was.
                            if ( ( ( EquivalentInputNoiseTest )testData ).EQUNoiseInput != -1 )
                            {
                                curve.DataList.Clear();
                                // Rebuilds the line at one-third-octave steps from 100 up to 10000
                                // via GetNextFrequency, stopping once the next step exceeds 10000;
                                // every point has the same Y, the EQUNoiseInput value.
                                for ( int i = 100; i <= 10000; i = OctaveFrequencyList.GetNextFrequency( i, OctaveFrequencyList.OctaveStep.OneThird ) )
                                {
                                    curve.DataList.Add( new XYPoint( i, ( ( EquivalentInputNoiseTest )testData ).EQUNoiseInput ) );
                                }
                            }
                        }
                        else
                        {
                            // While the test runs, only the first and last samples feed the bars;
                            // with no samples nothing changes.
                            int n = noiseTest.MeasurementData.Count;

                            // With one sample the level bar runs from the y-axis minimum to that
                            // sample's Y at its X; e.g. X 1000 and Y 42 give a bar from the axis
                            // minimum up to 42.
                            if ( n == 1 )
                            {
                                XYPoint xycPoint = new XYPoint();
                                xycPoint.X = noiseTest.MeasurementData[0].X;
                                xycPoint.Y = levelBar.CoordinateSystem.YAxis.Min;

                                levelBar.DataList.Clear();
                                levelBar.DataList.Add( xycPoint );

                                xycPoint = new XYPoint();
                                xycPoint.X = noiseTest.MeasurementData[0].X;
                                xycPoint.Y = noiseTest.MeasurementData[0].Y;

                                levelBar.DataList2.Clear();
                                levelBar.DataList2.Add( xycPoint );
                            }
                            else if ( n > 1 )
                            {
                                // With several samples the bar value is the last Y minus the
                                // first; e.g. a first Y of 40 and a last Y of 46 give 6. Both bars
                                // take this value at the first sample's X.
                                double measurementData = noiseTest.MeasurementData[0].Y;

                                XYPoint xycPoint = new XYPoint();
                                xycPoint.X = noiseTest.MeasurementData[0].X;
                                xycPoint.Y = levelBar.CoordinateSystem.YAxis.Min;

                                levelBar.DataList.Clear();
                                levelBar.DataList.Add( xycPoint );

                                xycPoint = new XYPoint();
                                xycPoint.X = noiseTest.MeasurementData[0].X;
                                xycPoint.Y = noiseTest.MeasurementData[n - 1].Y - measurementData;

                                levelBar.DataList2.Clear();
                                levelBar.DataList2.Add( xycPoint );

                                xycPoint = new XYPoint();
                                xycPoint.X = noiseTest.MeasurementData[0].X;
                                xycPoint.Y = levelBar.CoordinateSystem.YAxis.Min;


                                // The difference bar gets the same base and top points as the
                                // level bar.
                                differenceBar.DataList.Clear();
                                differenceBar.DataList.Add( xycPoint );

                                xycPoint = new XYPoint();
                                xycPoint.X = noiseTest.MeasurementData[0].X;
                                // This uses the Y of the last sample against the first
                                // sample's Y.
                                xycPoint.Y = noiseTest.MeasurementData[n - 1].Y - measurementData;

                                differenceBar.DataList2.Clear();
                                differenceBar.DataList2.Add( xycPoint );
                            }
                        }
                    }
                }
                catch
                {
                }
                // Redraws the chart after every refresh, in both display modes.
                graph.UpdateUi();
            }
        }
        #endregion Methods 

        #region Properties (2) 

        // Public Properties (2) 

        public override bool HighlightCurve
        {
            set
            {
                // Only a finished test is highlighted: the line gets width 3 and an orange marker
                // at alpha 50 with an arrow box. Otherwise it gets width 1 and a framed, unmarked
                // box. The bars are never changed here.
                if ( value && testData.TestIsFinished )
                {
                    ( ( LineCurve )curve ).LineWidth = 3;
                    ( ( LineCurve )curve ).CurveTextMarker.Marked = true;
                    ( ( LineCurve )curve ).CurveTextMarker.FillColor = Color.FromArgb( 50, Color.Orange );
                    ( ( LineCurve )curve ).CurveTextMarker.TextBoxStyle = TextBoxStyle.Arrow;
                    // define the color of the text
                    ( ( LineCurve )curve ).CurveTextMarker.TextColor = this.curve.Color;
                }
                else
                {
                    ( ( LineCurve )curve ).LineWidth = 1;
                    ( ( LineCurve )curve ).CurveTextMarker.Marked = false;
                    ( ( LineCurve )curve ).CurveTextMarker.TextBoxStyle = TextBoxStyle.Frame;
                    // define the color of the text
                    ( ( LineCurve )curve ).CurveTextMarker.TextColor = this.curve.Color;
                }
            }
        }

        /// <summary>
        /// Hands the two bars out as this test's extra curves.
        /// </summary>
        public override Curve[] GetAdditionalCurves()
        {
            return new Curve[] { levelBar, differenceBar };
        }

        public override bool CurveTextMarkerVisible
        {
            get
            {
                return ( ( LineCurve )curve ).TextMarkerVisible;
            }

            set
            {
                // An unfinished test never shows its marker, whatever value is passed.
                if ( !this.testData.TestIsFinished )
                {
                    value = false;
                }             
                ( ( LineCurve )curve ).CurveTextMarker.Text = noiseTest.CurveHandleString;
                ( ( LineCurve )curve ).TextMarkerVisible = value;
                // Each change of marker visibility triggers a full refresh.
                this.UpdateCurve();
            }
        }

        public override void RemoveCurve()
        {
            // Takes the frequency lines, both bars and the line off the chart.
            this.RemoveFrequencyLines();
            graph.RemoveCurve( levelBar );
            graph.RemoveCurve( differenceBar );

            graph.RemoveCurve( curve );
        }

        public override void ShowCurve()
        {
            // Puts only the line curve back on the chart; the bars are not re-added.
            graph.AddCurve( curve );
        }

        public override void UpdateFinallyCurve( ZenveNo.MelleFen.Curve yCurve_, ZenveNo.MelleFen.Curve xyCurve_ )
        {
            // Only the bar display with measurements gets the flat line. Its five points at 100,
            // 300, 1000, 4000 and 12000 are appended to whatever curve.DataList already holds. A
            // later refresh of the finished test, with EQUNoiseInput not -1, clears the line and
            // rebuilds it from 100 to 10000.
            if ( !showSmoothed &&
              noiseTest.MeasurementData.Count > 0 )
            {
                double noiseInputLevel = this.noiseTest.EQUNoiseInput;

                curve.DataList.Add( new XYPoint( ( double )100.0, noiseInputLevel ) );
                curve.DataList.Add( new XYPoint( ( double )300.0, noiseInputLevel ) );
                curve.DataList.Add( new XYPoint( ( double )1000.0, noiseInputLevel ) );
                curve.DataList.Add( new XYPoint( ( double )4000.0, noiseInputLevel ) );
                curve.DataList.Add( new XYPoint( ( double )12000.0, noiseInputLevel ) );

                // The bars are taken off the chart once the run ends, leaving only the level line.
                graph.RemoveCurve( levelBar );
                graph.RemoveCurve( differenceBar );
            }

            // Marks the test finished in both display modes as long as it has measurements; this
            // enables highlighting and the text marker.
            if ( testData.MeasurementData.Count > 0 )
            {
                testData.TestIsFinished = true;
            }
        }
        #endregion Properties 
    }
}
