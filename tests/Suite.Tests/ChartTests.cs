using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZenveNo.CollectionsTools;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;

namespace Suite.Tests
{
    /// <summary>
    /// Part 034's 2D chart: axis-to-pixel mapping (linear and logarithmic) after a layout on its
    /// GDI+ path, and that a chart made under the Managed DirectX stand-in (no Direct3D device)
    /// falls back to GDI+ and draws its curve.
    /// </summary>
    public class ChartTests
    {
        private static LineCurve NewCurve(Chart chart, double xMin, double xMax, bool logarithmic)
        {
            LineCurve curve = chart.NewCurve<LineCurve>();
            curve.CoordinateSystem = chart.NewCoordinateSystem();
            curve.CoordinateSystem.XAxis.Logarithmic = logarithmic;
            curve.CoordinateSystem.XAxis.Min = xMin;
            curve.CoordinateSystem.XAxis.Max = xMax;
            curve.CoordinateSystem.YAxis.Min = 0;
            curve.CoordinateSystem.YAxis.Max = 100;
            chart.AddCurve(curve);
            return curve;
        }

        private static void Layout(Chart chart)
        {
            using (Bitmap page = new Bitmap(400, 300))
            using (Graphics g = Graphics.FromImage(page))
            {
                chart.RenderForPrint(g, new Rectangle(0, 0, 400, 300));
            }
        }

        [Fact]
        public void LinearAxisMapsValuesProportionallyIntoTheCoordinateRectangle()
        {
            using (Chart chart = new Chart())
            {
                LineCurve curve = NewCurve(chart, 0, 100, false);
                Layout(chart);
                CoordinateSystem cs = curve.CoordinateSystem;
                Rectangle r = cs.LastCoordRect;

                Assert.True(r.Width > 100 && r.Height > 100);
                Assert.InRange(cs.ToScreen(new XYPoint(0, 0)).X - r.Left, -1, 1);
                Assert.InRange(cs.ToScreen(new XYPoint(25, 0)).X - (r.Left + r.Width / 4), -1, 1);
                Assert.InRange(cs.ToScreen(new XYPoint(100, 0)).X - r.Right, -1, 1);
                // Y grows upwards: the axis minimum is at the bottom, the maximum at the top.
                Assert.InRange(cs.ToScreen(new XYPoint(0, 0)).Y - r.Bottom, -1, 1);
                Assert.InRange(cs.ToScreen(new XYPoint(0, 100)).Y - r.Top, -1, 1);
                XYPoint back = cs.FromScreen(cs.ToScreen(new XYPoint(50, 50)));
                Assert.InRange(back.X, 49, 51);
            }
        }

        [Fact]
        public void LogarithmicAxisPutsEachDecadeAtTheSameWidth()
        {
            using (Chart chart = new Chart())
            {
                LineCurve curve = NewCurve(chart, 100, 10000, true);
                Layout(chart);
                CoordinateSystem cs = curve.CoordinateSystem;
                Rectangle r = cs.LastCoordRect;

                Assert.InRange(cs.ToScreen(new XYPoint(100, 0)).X - r.Left, -1, 1);
                Assert.InRange(cs.ToScreen(new XYPoint(1000, 0)).X - (r.Left + r.Width / 2), -1, 1);
                Assert.InRange(cs.ToScreen(new XYPoint(10000, 0)).X - r.Right, -1, 1);
            }
        }

        [Fact]
        public void ChartWithoutDirect3DFallsBackToGdiAndDrawsItsCurve()
        {
            using (Chart chart = new Chart())
            {
                // The stand-in Direct3D device can't be made, so the chart chose GDI+ at once.
                Assert.True(chart.ForceGdiDrawing);

                chart.Size = new Size(400, 300);
                chart.TitleText = "";
                LineCurve curve = NewCurve(chart, 0, 100, false);
                curve.Color = Color.Red;
                curve.LineWidth = 3;
                curve.DataList.Add(new XYPoint(0, 50));
                curve.DataList.Add(new XYPoint(100, 50));

                using (Bitmap bitmap = new Bitmap(400, 300))
                {
                    chart.DrawToBitmap(bitmap, new Rectangle(0, 0, 400, 300));

                    Assert.True(chart.ForceGdiDrawing);
                    Point mid = curve.CoordinateSystem.ToScreen(new XYPoint(50, 50));
                    Color pixel = bitmap.GetPixel(mid.X, mid.Y);
                    Assert.True(pixel.R > 200 && pixel.G < 100 && pixel.B < 100, "curve pixel " + pixel);
                    // Away from the curve the chart's white background was painted.
                    Point above = curve.CoordinateSystem.ToScreen(new XYPoint(50, 80));
                    Color background = bitmap.GetPixel(above.X + 3, above.Y);
                    Assert.True(background.R > 200 && background.G > 200, "background " + background);
                }
            }
        }

        [Fact]
        public void ClosestEntryOfTheFirstValueIsTheFirstEntry()
        {
            var list = new List<double>();
            for (int i = 0; i < 14; i++)
                list.Add(100 + 10 * i);

            Assert.Equal(100, NorvaLio.FindClosest(list, 100));
            Assert.Equal(110, NorvaLio.FindClosest(list, 108));
            Assert.Equal(230, NorvaLio.FindClosest(list, 231));
        }

        [Fact]
        public void AspectLockedPlotAreaIsCentredInTheSpaceLeftByTitleAndAxes()
        {
            using (Chart chart = new Chart())
            {
                LineCurve curve = NewCurve(chart, 0, 100, false);
                curve.CoordinateSystem.YAxis.Max = 10;
                Layout(chart);
                Rectangle free = curve.CoordinateSystem.LastCoordRect;
                Assert.True(free.Top > 0);

                // Ten units on each axis: the Y axis is the longer, so the height is cut.
                curve.CoordinateSystem.LockAxesAspectRatio(10, 10);
                Layout(chart);
                Rectangle r = curve.CoordinateSystem.LastCoordRect;

                Assert.True(r.Height < free.Height / 2);
                Assert.InRange((r.Top - free.Top) - (free.Bottom - r.Bottom), -1, 1);
            }
        }

        [Fact]
        public void LabelOfACurveWithNoFreeSpotIsPlacedWithoutHanging()
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (Chart chart = new Chart())
                    {
                        // Along the plot's bottom edge every spot of the label reaches past it.
                        LineCurve curve = NewCurve(chart, 0, 100, false);
                        for (int x = 0; x <= 100; x += 10)
                            curve.DataList.Add(new XYPoint(x, 0));
                        curve.TextMarkerVisible = true;
                        Layout(chart);
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.IsBackground = true;
            thread.Start();

            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the label search did not end");
            Assert.Null(error);
        }

        [Fact]
        public void FilledLabelBoxIsDrawnAsOneTrianglePerThreeIndices()
        {
            // The label box is internal; it is drawn here as a chart label draws it.
            Assembly suite = typeof(Chart).Assembly;
            Type shape = suite.GetType("Charting.Callouts.CalloutShape");
            object callout = shape.GetMethod("CreateCallout").Invoke(null, new object[] { null, 8 });
            using (Bitmap page = new Bitmap(100, 100))
            using (Graphics g = Graphics.FromImage(page))
            {
                object renderer = Activator.CreateInstance(suite.GetType("Charts.Rendering.Gdi.GdiChartRenderer"), g);
                shape.GetMethod("FitToRectangle").Invoke(callout, new object[] { new Rectangle(10, 10, 50, 30) });
                shape.GetMethod("DrawFilled").Invoke(callout, new[] { renderer });
            }

            // The count handed to Direct3D's DrawIndexedPrimitives with the index buffer.
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            int[] indices = (int[])shape.GetMethod("GetIndices", flags).Invoke(callout, null);
            Assert.Equal(32, indices.Length / 3);
            Assert.Equal(indices.Length / 3, (int)shape.GetMethod("GetPrimitiveCount", flags).Invoke(callout, null));
        }

        [Fact]
        public void MarkersOfACurveWithThousandsOfPointsAreAllDrawn()
        {
            using (Chart chart = new Chart())
            {
                chart.Size = new Size(400, 300);
                chart.TitleText = "";
                PointsCurve curve = chart.NewCurve<PointsCurve>();
                curve.CoordinateSystem = NewCurve(chart, 0, 100, false).CoordinateSystem;
                curve.Color = Color.Red;
                curve.PointType = PointType.FilledCircle;
                // 3500 discs of 11 vertices: the last marker's vertices lie past 32767.
                for (int i = 0; i < 3500; i++)
                    curve.DataList.Add(new XYPoint(i / 100.0, 20));
                curve.DataList.Add(new XYPoint(80, 60));
                chart.AddCurve(curve);

                using (Bitmap bitmap = new Bitmap(400, 300))
                {
                    chart.DrawToBitmap(bitmap, new Rectangle(0, 0, 400, 300));
                    Point p = curve.CoordinateSystem.ToScreen(new XYPoint(80, 60));
                    Color pixel = bitmap.GetPixel(p.X, p.Y);
                    Assert.True(pixel.R > 200 && pixel.G < 100, "marker pixel " + pixel);
                }
            }
        }

        [Fact]
        public void FilledBandFollowsPointsChangedInTheirLists()
        {
            using (Chart chart = new Chart())
            {
                chart.Size = new Size(400, 300);
                chart.TitleText = "";
                CoordinateSystem cs = chart.NewCoordinateSystem();
                cs.XAxis.Min = 0;
                cs.XAxis.Max = 100;
                cs.YAxis.Min = 0;
                cs.YAxis.Max = 100;
                var lower = new List<XYPoint> { new XYPoint(0, 20), new XYPoint(100, 20) };
                var upper = new List<XYPoint> { new XYPoint(0, 40), new XYPoint(100, 40) };
                FilledCurveExtended band = chart.NewCurve<FilledCurveExtended>();
                band.Initialize(2, cs, new[] { lower, upper });
                band.Color = Color.Red;
                // Bars as wide as their spacing fill the band.
                band.BarWidth = 10;
                chart.AddCurve(band);
                Func<double, bool> filledAt = y =>
                {
                    using (Bitmap bitmap = new Bitmap(400, 300))
                    {
                        chart.DrawToBitmap(bitmap, new Rectangle(0, 0, 400, 300));
                        Point p = cs.ToScreen(new XYPoint(50, y));
                        Color pixel = bitmap.GetPixel(p.X, p.Y);
                        return pixel.R > 200 && pixel.G < 100;
                    }
                };
                Assert.True(filledAt(30));

                // Moved in the curve's own lists, then redrawn.
                List<XYPoint>[] data = band.LineCurveData;
                data[0][0] = new XYPoint(0, 60); data[0][1] = new XYPoint(100, 60);
                data[1][0] = new XYPoint(0, 80); data[1][1] = new XYPoint(100, 80);
                chart.UpdateUi();
                Assert.True(filledAt(70));
                Assert.False(filledAt(30));

                // Moved back in the same lists, which are then assigned again.
                lower[0] = new XYPoint(0, 20); lower[1] = new XYPoint(100, 20);
                upper[0] = new XYPoint(0, 40); upper[1] = new XYPoint(100, 40);
                band.LineCurveData = new[] { lower, upper };
                chart.UpdateUi();
                Assert.True(filledAt(30));
                Assert.False(filledAt(70));
            }
        }

        [Fact]
        public void FilledBandIsBuiltAgainWhenOnlyItsFillTypeChanges()
        {
            using (Chart chart = new Chart())
            {
                chart.Size = new Size(400, 300);
                chart.TitleText = "";
                CoordinateSystem cs = chart.NewCoordinateSystem();
                cs.XAxis.Min = 0;
                cs.XAxis.Max = 100;
                cs.YAxis.Min = 0;
                cs.YAxis.Max = 100;
                FilledCurveExtended band = chart.NewCurve<FilledCurveExtended>();
                band.Initialize(2, cs, new[] { new List<XYPoint> { new XYPoint(0, 20), new XYPoint(100, 20) },
                                               new List<XYPoint> { new XYPoint(0, 40), new XYPoint(100, 40) } });
                band.Color = Color.Red;
                band.BarWidth = 10;
                band.Fill = FilledCurveExtended.FillType.TiltedBars;
                chart.AddCurve(band);
                using (Bitmap bitmap = new Bitmap(400, 300))
                {
                    chart.DrawToBitmap(bitmap, new Rectangle(0, 0, 400, 300));

                    // Same points, now as bars as wide as their spacing.
                    band.Fill = FilledCurveExtended.FillType.VerticalBars;
                    chart.UpdateUi();
                    chart.DrawToBitmap(bitmap, new Rectangle(0, 0, 400, 300));
                    Point p = cs.ToScreen(new XYPoint(50, 30));
                    Color pixel = bitmap.GetPixel(p.X, p.Y);
                    Assert.True(pixel.R > 200 && pixel.G < 100, "band pixel " + pixel);
                }
            }
        }
    }
}
