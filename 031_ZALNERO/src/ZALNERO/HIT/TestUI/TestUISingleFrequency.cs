using System;
using System.Collections.Generic;
using System.Linq;
using ZenveNo.MelleFen;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;
using System.Drawing;

namespace ZALNERO.HIT.TestUI
{
    /// <summary>
    /// Die TestUI für einzelne Frequenzmessungen
    /// </summary>
    public class TestUISingleFrequency : TestUI
    {
        /// <summary>
        /// Das sich ergebende XYPointPair, aus dem dann die Kurve gepltetet wird
        /// </summary>
        List<XYPoint> finalMeasurementPoints;
        /// <summary>
        /// The print order number the label shows instead of the handle string; null without one.
        /// </summary>
        string printOrderText;
        /// <summary>
        /// Erstelle neue TestUISingleFrequency basierend auf einem verrechneten Testdatensatz inkl. PrintOrder
        /// </summary>
        /// <param name="testdata">Testdatensatz, der dargestellt werden soll</param>
        /// <param name="coord">Koordinatensystem, in dem die Kurve angezeigt wird</param>
        /// <param name="graph">Graph, in dem die Kurve angezeigt wird</param>
        /// <param name="printOrder">Position der Kurve in der Reihenfolge</param>
        public TestUISingleFrequency(TestData.TestData testdata, CoordinateSystem coord, HITChart graph, int printOrder)
            : this(testdata, coord, graph)
        {
            printOrderText = printOrder.ToString();
            ((LineCurve)curve).CurveTextMarker.Text = printOrderText;
            // This runs after the delegated constructor, so the print order replaces the handle
            // text that was set there; UpdateCurve keeps it.
            UpdateCurve();
        }

        /// <summary>
        /// Erstelle neue TestUISingleFrequency basierend auf einem verrechneten Testdatensatz
        /// </summary>
        /// <param name="testdata">Testdatensatz, der dargestellt werden soll</param>
        /// <param name="coord">Koordinatensystem, in dem die Kurve angezeigt wird</param>
        /// <param name="graph">Graph, in dem die Kurve angezeigt wird</param>
        public TestUISingleFrequency(TestData.TestData testdata, CoordinateSystem coord, HITChart graph)
            : base(testdata, null)
        {
            finalMeasurementPoints = new List<XYPoint>();
            this.graph = graph;
            // The curve's data list must exist before UpdateCurve runs in the block below.
            // Otherwise smoothing would have no target list.
            curve = graph.NewCurve<LineCurve>();
            curve.CoordinateSystem = coord;
            curve.DataList = finalMeasurementPoints;
            // With no measurement data yet, the marker text and curve stay empty until a later
            // update.
            if (testData.MeasurementData.Count > 0)
            {
                ((LineCurve)curve).CurveTextMarker.Text = ((SingleFrequencyTest)testData).CurveHandleStringForCurve;
                UpdateCurve();
            }
            if (this.testData.ColorAsOverlay)
            {
                curve.Color = Color.Gray;
            }
            else
            {
                curve.Color = Color.FromArgb(this.testData.CurveColor);
            }
            ((LineCurve)curve).CurveTextMarker.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Pixel);
            ((LineCurve)curve).CurveTextMarker.AutoMarkerPosition = false;
            ((LineCurve)curve).CurveTextMarker.AutoMarkerStartPosition = false;
            ((LineCurve)curve).CurveTextMarker.XPositionMoveable = false;
            ((LineCurve)curve).CurveTextMarker.YPositionMoveable = true;
            ((LineCurve)curve).TextMarkerVisible = true;
            ((LineCurve)curve).CurveTextMarker.MarkerMoved += new MarkerMovedDelegate(TestUISingleFrequency_MarkerMoved);
            // Adding the curve to the graph comes last, so it appears with its colour, font and
            // marker settings already in place.
            graph.AddCurve(curve);
        }

        /// <summary>
        /// Lösche die Kurve aus dem Graph
        /// </summary>
        public override void ClearCurve()
        {
            // The event handler is detached together with the removal. Without that, a removed
            // curve would still write marker moves into the test settings.
            curve.DataList.Clear();
            ((LineCurve)curve).CurveTextMarker.MarkerMoved -= new MarkerMovedDelegate(TestUISingleFrequency_MarkerMoved);
            graph.RemoveCurve(curve);
        }

        /// <summary>
        /// Ziehe die Position des Textmarkers in die Settings
        /// </summary>
        /// <param name="e"></param>
        void TestUISingleFrequency_MarkerMoved(XYPoint e)
        {
            ((SingleFrequencyTest)testData).CurveMarkerPosition = e;
        }

        /// <summary>
        /// Aktualisiere die Measurement MD Kurve basiered auf den Empfangenen Werten
        /// </summary>
        public override void UpdateCurve()
        {
            // The lock keeps two updates from filling the shared point list at the same time.
            lock (this)
            {
                // Any exception during the update is swallowed. Colour or data already set before
                // the failure stay as they are, and the curve may not be redrawn.
                try
                {
                    if (this.testData.ColorAsOverlay)
                    {
                        curve.Color = Color.Gray;
                    }
                    else
                    {
                        curve.Color = Color.FromArgb(this.testData.CurveColor);
                    }
                    curve.Hidden = testData.HideCurve;

                    // The smoothed result replaces the contents of the list the curve draws from.
                    // This is why DataList is bound once in the constructor and never rebound.
                    SmoothData(testData.Settings.SmoothingIndex, testData.MeasurementData, ref finalMeasurementPoints);
                    ((LineCurve)curve).CurveTextMarker.Text = printOrderText ?? ((SingleFrequencyTest)testData).CurveHandleStringForCurve;
                    double markermd = 0;
                    foreach (XYPoint val in finalMeasurementPoints)
                    {
                        // Points are scanned in list order, so the marker goes on the first
                        // smoothed point whose truncated X exceeds the test frequency. If no point
                        // does, the loop ends without moving the marker.
                        if ((int)val.X > ((SingleFrequencyTest)testData).Frequency)
                        {
                            // The label height comes from the larger of this point's Y and the
                            // previous point's Y, plus 5. At a frequency between points with Y 40
                            // and 43 it sits at 48.
                            double newY = Math.Max(val.Y, markermd) + 5;
                            // The label is kept between Min + 2 and Max - 8 on the Y axis. On an
                            // axis from 0 to 100, a computed 97 becomes 92.
                            if (newY > curve.CoordinateSystem.YAxis.Max - 8)
                            {
                                newY = curve.CoordinateSystem.YAxis.Max - 8;
                            }
                            else if (newY < curve.CoordinateSystem.YAxis.Min + 2)
                            {
                                newY = curve.CoordinateSystem.YAxis.Min + 2;
                            }
                            ((LineCurve)curve).CurveTextMarker.Position = new XYPoint(((SingleFrequencyTest)testData).Frequency, newY);
                            break;
                        }
                        // This holds the Y of the point just left of the test frequency. It stays
                        // 0 when the very first point already lies beyond it.
                        markermd = val.Y;
                    }
                    // The graph is only told about the new data after smoothing and marker
                    // placement are done. Without this call the chart keeps showing the old
                    // points.
                    curve.DataChanged();
                }
                catch { }
            }
        }

        /// <summary>
        /// Liefere die Hervorzuhebende Kurve.
        /// </summary>
        public override Curve HighlightedCurve
        {
            get
            {
                if (((LineCurve)curve).CurveTextMarker.Marked)
                    return curve;
                else
                    return null;
            }
        }

        /// <summary>
        /// Setze, ob ind en Vordergrund anstelle der normalen Kurve gezeichnet werden sollen
        /// </summary>
        public override bool HighlightCurve
        {
            set
            {
                // Highlighting only takes effect on a finished test. A request to highlight a
                // running test resets the curve to its normal look instead.
                if (value && testData.TestIsFinished)
                {
                    ((LineCurve)curve).LineWidth = 3;
                    ((LineCurve)curve).CurveTextMarker.Marked = true;
                    ((LineCurve)curve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
                    ((LineCurve)curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.FilledTransparent;
                    ((LineCurve)curve).CurveTextMarker.TextColor = curve.Color;

                }
                else
                {
                    ((LineCurve)curve).LineWidth = 1;
                    ((LineCurve)curve).CurveTextMarker.Marked = false;
                    ((LineCurve)curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.Opaque;
                    ((LineCurve)curve).CurveTextMarker.TextColor = curve.Color;
                }
            }
        }

        /// <summary>
        /// Liefere die Hilfskurven dieser Kurve (z.B. bei Smart Device). In diesem Test keine.
        /// </summary>
        /// <returns></returns>
        public override Curve[] GetAdditionalCurves()
        {
            // An empty array is returned rather than null, so callers can iterate over it without
            // a check.
            return new Curve[0];
        }

        /// <summary>
        /// Setzte das Textfeld für diese Kurve in den Graph
        /// </summary>
        public override bool CurveTextMarkerVisible
        {
            set
            {
                // While the test is editable and still running, the marker is always shown,
                // whatever value is passed in.
                if (!testData.ReadOnly && !testData.TestIsFinished)
                {
                    value = true; //zeige zumindest den Test-Kurven-Marker an
                }
                ((LineCurve)curve).CurveTextMarker.Text = printOrderText ?? ((SingleFrequencyTest)testData).CurveHandleStringForCurve;
                ((LineCurve)curve).TextMarkerVisible = value;
                // The update also sets the marker position, so the label is placed again whenever
                // its visibility changes.
                UpdateCurve();
            }
            get
            {
                return ((LineCurve)curve).TextMarkerVisible;
            }
        }

        /// <summary>
        /// Entferne Kurve aus Graph
        /// </summary>
        public override void RemoveCurve()
        {
            // Only the graph link is removed, so the data and the marker handler stay in place and
            // ShowCurve can add the curve again.
            graph.RemoveCurve(curve);
        }

        /// <summary>
        /// Anzeigen der Kurve
        /// </summary>
        public override void ShowCurve()
        {
            graph.AddCurve(curve);
        }

        /// <summary>
        /// Update der ausgelichenen Kurve 
        /// </summary>
        /// <param name="lowerCurve">Die untere Vergleichskurve für diesen Test.</param>
        /// <param name="uppercurve">Die obere Vergleichskurve für diesen Test.</param>
        public override void UpdateFinallyCurve(Curve lowerCurve, Curve uppercurve)
        {
            // The other curves are not used here. The test counts as finished as soon as any
            // measurement data exist, and it is never reset to unfinished.
            if (testData.MeasurementData.Count > 0)
            {
                testData.TestIsFinished = true;
            }
        }
    }
}
