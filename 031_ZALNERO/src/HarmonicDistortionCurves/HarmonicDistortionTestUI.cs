using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.HIT.TestData;
using ZALNERO.HIT.TestUI;
using ZenveNo.MelleFen;
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;

namespace HarmonicDistortionCurves
{
    internal class HarmonicDistortionTestUI : TestUI
    {
        HarmonicDistortionTest handle;
        Curve bar2, bar3;
        CoordinateSystem cos;
        /// <summary>
        /// This is the constructor of class HarmonicDistortionTestUI.
        /// Used for replays
        /// </summary>
        /// <param name="hat">IA.HIT.TestData.TestData. The testData Object.</param>
        /// <param name="coordinateSystem">ZenveNo.MelleFen.CoordinateSystem. The coordinate system in which the curve is to be drawn.</param>
        /// <param name="graphForm">IA.HIT.TestUI.HITChart. The graph in which the curve is displayed.</param>
        /// <param name="curveIndex">Int. The index of the curve within the replayTest.</param>
        public HarmonicDistortionTestUI(ZALNERO.HIT.TestData.TestData hat, CoordinateSystem coordinateSystem, HITChart graphForm, int curveIndex)
            : this(hat, coordinateSystem, graphForm)
        {
            ((BarCurve)curve).CurveTextMarker.Text = curveIndex.ToString();
            UpdateCurve();
        }


        /// <summary>
        /// This is the constructor of class HarmonicDistortionTestUI.
        /// </summary>
        /// <param name="hat">IA.HIT.TestData.TestData. The testData Object.</param>
        /// <param name="coordinateSystem">ZenveNo.MelleFen.CoordinateSystem. The coordinate system in which the curve is to be drawn.</param>
        /// <param name="graphForm">IA.HIT.TestUI.HITChart. The graph in which the curve is displayed.</param>
        public HarmonicDistortionTestUI(ZALNERO.HIT.TestData.TestData hat, CoordinateSystem coordinateSystem, HITChart graphForm)
            : base(hat, null)
        {
            // This cast throws if the test data is not a HarmonicDistortionTest; UpdateCurve and
            // UpdateFinallyCurve depend on handle.
            handle = (HarmonicDistortionTest)hat;
            cos = coordinateSystem;

            graph = graphForm;
            curve = graphForm.NewCurve<BarCurve>();
            curve.CoordinateSystem = cos;
            // The total bar sits 3 units left of the frequency, bar2 is centered on it, and bar3
            // sits 3 units right, so the three bars of width 2 stand side by side without overlap.
            if (testData.ColorAsOverlay)
                curve.Color = Color.Gray;
            else
                curve.Color = Color.FromArgb(testData.CurveColor);
            ((BarCurve)curve).BarOffset = -3;
            ((BarCurve)curve).BarWidth = 2;

            bar2 = graphForm.NewCurve<BarCurve>();
            bar2.CoordinateSystem = cos;
            bar2.Color = Color.Red;
            ((BarCurve)bar2).BarWidth = 2;

            bar3 = graphForm.NewCurve<BarCurve>();
            bar3.CoordinateSystem = cos;
            bar3.Color = Color.Black;
            ((BarCurve)bar3).BarOffset = 3;
            ((BarCurve)bar3).BarWidth = 2;


            ((BarCurve)curve).CurveTextMarker.Font = new System.Drawing.Font("Courier New", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);

            // A read-only test will get no more data, so it is marked finished at once, which lets
            // it be highlighted.
            if (hat.ReadOnly)
                hat.TestIsFinished = true;

            // The add order sets the bar order in the graph: total, then second, then third
            // harmonic.
            graphForm.AddCurve(curve);
            graphForm.AddCurve(bar2);
            graphForm.AddCurve(bar3);

            // Draws the bars at once, because this constructor does not wait for data as the line
            // curve does.
            UpdateCurve();
        }

        /// <summary>
        /// this function is called to clear the curve out of the graph
        /// </summary>
        public override void ClearCurve()
        {
        }

        /// <summary>
        /// This function is called to update the curve in the graph.
        /// </summary>
        public override void UpdateCurve()
        {
            lock (this)
            {
                try
                {
                    // All three bars hide and show together so the group never appears partly
                    // drawn.
                    curve.Hidden = testData.HideCurve;
                    bar2.Hidden = testData.HideCurve;
                    bar3.Hidden = testData.HideCurve;

                    (curve).DataList.Clear();
                    ((BarCurve)curve).DataList2.Clear();

                    (bar2).DataList.Clear();
                    ((BarCurve)bar2).DataList2.Clear();

                    (bar3).DataList.Clear();
                    ((BarCurve)bar3).DataList2.Clear();

                    (curve).DataList.Add(new XYPoint(handle.Frequency, 0));
                    ((BarCurve)curve).DataList2.Add(new XYPoint(handle.Frequency, handle.HarmonicDistortion));

                    (bar2).DataList.Add(new XYPoint(handle.Frequency, 0));
                    ((BarCurve)bar2).DataList2.Add(new XYPoint(handle.Frequency, handle.HarmonicDistortion_2));

                    (bar3).DataList.Add(new XYPoint(handle.Frequency, 0));
                    ((BarCurve)bar3).DataList2.Add(new XYPoint(handle.Frequency, handle.HarmonicDistortion_3));
                }
                catch { }
            }
            // Runs outside the lock and try, so the graph refreshes even when building the bars
            // failed.
            graph.UpdateUi();
        }

        /// <summary>
        /// This function is called to change the highlightIng status of the curve.
        /// </summary>
        public override bool HighlightCurve
        {
            set
            {
                // Unlike the line curve, this highlight does not require a finished test.
                if (value)
                {
                    ((BarCurve)curve).BarWidth = 4;
                    ((BarCurve)bar2).BarWidth = 4;
                    ((BarCurve)bar3).BarWidth = 4;

                    ((BarCurve)curve).BarOffset = -5;
                    ((BarCurve)bar3).BarOffset = 5;

                    ((BarCurve)curve).CurveTextMarker.Marked = true;
                    ((BarCurve)curve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
                    ((BarCurve)curve).CurveTextMarker.TextBoxStyle = ZenveNo.MelleFen.TextBoxStyle.Filled;
                    ((BarCurve)curve).CurveTextMarker.TextColor = curve.Color;
                }
                else
                {
                    ((BarCurve)curve).BarWidth = 2;
                    ((BarCurve)bar2).BarWidth = 2;
                    ((BarCurve)bar3).BarWidth = 2;

                    ((BarCurve)curve).BarOffset = -3;
                    ((BarCurve)bar3).BarOffset = 3;

                    ((BarCurve)curve).CurveTextMarker.Marked = false;
                    ((BarCurve)curve).CurveTextMarker.TextBoxStyle = ZenveNo.MelleFen.TextBoxStyle.Opaque;
                    ((BarCurve)curve).CurveTextMarker.TextColor = curve.Color;
                }
            }
        }

        /// <summary>
        /// This funciton is called to extend the curve.
        /// </summary>
        public override Curve[] GetAdditionalCurves()
        {
            // Gives the caller the second and third harmonic bars so they can be handled together
            // with the main curve.
            return new Curve[] { bar2, bar3 };
        }

        /// <summary>
        /// Returns/sets if the curves text marker is visible
        /// </summary>
        public override bool CurveTextMarkerVisible
        {
            get
            {
                return ((BarCurve)curve).TextMarkerVisible;
            }
            set
            {
            }
        }

        /// <summary>
        /// This function is used to remove the curve from the graph.
        /// </summary>
        public override void RemoveCurve()
        {
            // All three bars are removed, because the constructor added each of them to the graph
            // separately.
            graph.RemoveCurve(curve);
            graph.RemoveCurve(bar2);
            graph.RemoveCurve(bar3);
        }

        /// <summary>
        /// This function is called to show the curve in the graph.
        /// </summary>
        public override void ShowCurve()
        {
        }

        public override void UpdateFinallyCurve(Curve pre, Curve post)
        {
            // The test is marked finished only after a positive total distortion arrives; zero
            // leaves it unfinished.
            if (((HarmonicDistortionTest)(testData)).HarmonicDistortion > 0)
            {
                testData.TestIsFinished = true;
            }
        }
    }
}
