/*
 * Draws one tone threshold curve on an audiogram chart: a bitmap symbol marker for each visible
 * point, and line segments joining neighbouring points that both have a response. RefreshChart is
 * the entry point; it removes what this instance added earlier, rebuilds markers through the
 * virtual LoadMarkers, updates the chart, then clears and rebuilds the lines. The instance keeps
 * its own lists of added markers and curves so the next refresh or ClearAll can remove exactly
 * those. Symbol look, colour and line style come from the shared SymbolManager, and a static event
 * lets host code supply the current protocol for a print setting.
 */
using System;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using ZenveNo.MelleFen;
using ZALNERO.AUD.AUDData;
using ZALNERO.AUD;
using System.Runtime.CompilerServices;
using ZALNERO.AUD.AUDData.ThresholdInformation;
using ZenveNo.SymbolEditor.Utility;
using ZenveNo.SymbolEditor.Data;
using ZenveNo.UI;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.TestUI
{
    public class ToneUILogic
    {
        protected int dpi = 96;
        readonly SymbolManager sm = SymbolManager.Instance;

        /// <summary>
        /// Signature of the host callback that returns the active protocol; the static event below
        /// is shared by every instance, so one subscription serves all charts.
        /// </summary>
        public delegate ZALNERO.AUD.SettingsData.Protocol GetCurentProtocol();
        static public event GetCurentProtocol getCurrentProtocol;

        //Force value (0 or 1) if applicable properly. If not set or negative then get the value from
        //the protocol properties in the id data based on the protocol (ref. for this test).
        int printSettingShowOnlyThresholdMarkers = -1;
        /// <summary>
        /// Setting this pins the value to 1 or 0, which then takes precedence over the protocol;
        /// this property offers no way back to -1.
        /// </summary>
        public bool PrintSettingShowOnlyThresholdMarkers
        {
            set
            {
                printSettingShowOnlyThresholdMarkers = (value) ? 1 : 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool getLocalOnlyThresholdMarkersSettingForPrint()
        {
            if (printSettingShowOnlyThresholdMarkers >= 0)
                return (printSettingShowOnlyThresholdMarkers != 0) ? true : false;

            // With no subscriber the masked-only setting is off. With several subscribers,
            // invoking the event runs them all and uses the last one's protocol, as for any
            // multicast delegate.
            if (getCurrentProtocol == null)
                return false;

            return getCurrentProtocol().ToneSettings.ShowOnlyMaskedThresholdsToggel;
        }

        /// <summary>
        /// Uses the field default dpi of 96. OffSetBC is stored inverted in bNotOffsetBC, so
        /// passing true turns on the bone-conduction offset for both markers and lines.
        /// </summary>
        public ToneUILogic(ToneData toneData, CoordinateSystem coord, AUDChart c, bool AsColored, bool OffSetBC)
        {
            data = toneData;
            coordinateSystem = coord;
            chart = c;
            asColored = AsColored;
            tooltip.Active = true;
            tooltip.IsBalloon = false;
            bNotOffsetBC = !OffSetBC;
        }

        /// <summary>
        /// Same setup as the other constructor but with a caller-chosen dpi, which later sets the
        /// symbol bitmap resolution and the marker scale.
        /// </summary>
        public ToneUILogic(ToneData toneData, CoordinateSystem coord, AUDChart c, bool AsColored, int dpi, bool OffSetBC)
        {
            this.dpi = dpi;
            data = toneData;
            coordinateSystem = coord;
            chart = c;
            asColored = AsColored;
            tooltip.Active = true;
            tooltip.IsBalloon = false;
            bNotOffsetBC = !OffSetBC;
        }

        internal TestData Data
        {
            get { return data; }
        }

        /// <summary>
        /// Removes every marker and line this instance added, calling RemoveMarker and RemoveCurve
        /// on the chart currently held.
        /// </summary>
        public void ClearAll()
        {
            clearMarkers();
            clearLines();
        }

        protected bool? bNotOffsetBC = null;

        protected bool asColored;

        protected readonly ToneData data;
        protected AUDChart chart;

        protected readonly List<BitmapMarker> bitmapMarkers = new List<BitmapMarker>();
        protected readonly List<LineCurve> lineCurve = new List<LineCurve>();

        protected readonly ZenveNo.UI.ToolTip tooltip = new ZenveNo.UI.ToolTip();


        /// <summary>
        /// The setter only swaps the reference, and the clear methods remove items from whatever
        /// chart is held at that moment, so clearing before a swap removes items from the chart
        /// they were added to.
        /// </summary>
        public AUDChart CurrentChart
        {
            get { return chart; }
            set { chart = value; }
        }

        protected CoordinateSystem coordinateSystem;
        public CoordinateSystem CurrentCoordinateSystem
        {
            get { return coordinateSystem; }
            // Assigning a coordinate system redraws at once; assigning null leaves existing
            // markers and lines in place because RefreshChart then returns early.
            set
            {
                coordinateSystem = value;
                RefreshChart();
            }
        }
        public bool AsColored
        {
            get { return asColored; }
        }

        internal void RefreshChart()
        {
            if (coordinateSystem == null)
                return;
            // Clearing first is needed because LoadMarkers only appends; without it each refresh
            // would add another copy of every symbol.
            clearMarkers();

            LoadMarkers(dpi);
            chart.UpdateUi();

            clearLines();
            addLines();
        }

        /// <summary>
        /// The foreach casts each Line to LineTone, so the array must hold only LineTone items.
        /// Points go back from screen to data coordinates here, so the pixel offset that
        /// calculateLines applied for bone conduction is kept in the plotted position.
        /// </summary>
        void drawLines(IEnumerable<Line> lineArray, IASymbol sym)
        {
            foreach (LineTone toneLine in lineArray)
            {
                XYPoint pt1 = coordinateSystem.FromScreen(toneLine.MoveTo.GetCPoint());
                XYPoint pt2 = coordinateSystem.FromScreen(toneLine.LineTo.GetCPoint());

                // Uses return, not continue: with an axis maximum between 8000 and 10000, such as
                // 9000, the first segment ending above 8000 stops the drawing of that segment and
                // of every later one.
                if (coordinateSystem.XAxis.Max > 8000 && coordinateSystem.XAxis.Max < 10000 && pt2.X > 8000)
                    return; //skip 16K if setup is 8K and 9K

                LineCurve l = chart.NewCurve<LineCurve>();

                List<XYPoint> pts = new List<XYPoint>();
                pts.Add(pt1);
                pts.Add(pt2);

                // The symbol's line colour is used only in colour mode; otherwise lines are gray,
                // while markers in that mode are black.
                l.Color = asColored ? sym.LineColor : System.Drawing.Color.Gray;
                l.LineStyle = lineTypeToStyle(sym.LineType);
                l.LineWidth = sym.LineThickness;
                l.CoordinateSystem = coordinateSystem;
                l.DataList = pts;

                lineCurve.Add(l);
                chart.AddCurve(l);
            }
        }

        /// <summary>
        /// Solid becomes Lines and Dashed stays Dashed; None or any other value draws no line.
        /// </summary>
        static LineStyle lineTypeToStyle(LineTypes t)
        {
            switch (t)
            {
                case LineTypes.None:
                    return LineStyle.None;

                case LineTypes.Solid:
                    return LineStyle.Lines;

                case LineTypes.Dashed:
                    return LineStyle.Dashed;

                default:
                    return LineStyle.None;
            }
        }


        /// <summary>
        /// Builds one entry per in-range point, each setting either MoveTo or LineTo in screen
        /// pixels. The first point starts with MoveTo; a later point gets LineTo when it and the
        /// previous point both have a response, and MoveTo otherwise. For statuses response,
        /// response, no response, response the entries are MoveTo, LineTo, MoveTo, MoveTo, so no
        /// segment touches the no-response point.
        /// </summary>
        void calculateLines(LineCalculationArray lines)
        {
            bool first = true;
            LineTone toneLine = new LineTone();
            TonePoint prePoint = null;
            int xOffset = 0;
            // bNotOffsetBC is set per instance by the constructor, so each chart keeps its own
            // offset. While it is still null, this comparison is false
            // and no offset is applied.
            if (data.Conduction == ConductionTypes.BoneConduction && bNotOffsetBC == false)
            {
                // The shift is half the symbol print size in pixels, left for the left ear and
                // right for the right ear; C# integer division truncates, so a size of 15 would
                // give -7 and +7. Other ear sides keep 0.
                if (data.Earside == EarSide.Left)
                    xOffset = -1 * SymbolManager.StandardSymbolPrintSize / 2;
                if (data.Earside == EarSide.Right)
                    xOffset = SymbolManager.StandardSymbolPrintSize / 2;
            }
            foreach (TonePoint r in data.Curve)
            {
                if (r.Frequency > coordinateSystem.XAxis.Max)
                    break;
                if (r.Frequency < coordinateSystem.XAxis.Min)
                    continue;
                // Each point uses its masked intensity when it has one and its unmasked intensity
                // otherwise, matching the status that checkHideLine reads.
                System.Drawing.Point pt = coordinateSystem.ToScreen(new XYPoint(r.Frequency, r.HasMaskedThreshold ? r.MaskedThersholdIntensity : r.UnmaskedIntensity));
                PointEx p = new PointEx(pt, r.Frequency);

                p.x += xOffset;

                if (first)
                {
                    toneLine.MoveTo = p;
                    toneLine.MoveTo.Frequency = r.Frequency;

                    first = false;
                }
                else
                {
                    if (checkHideLine(r, prePoint))
                    {
                        toneLine.LineTo = p;
                        toneLine.LineTo.Frequency = r.Frequency;
                    }
                    else
                    {
                        toneLine.MoveTo = p;
                        toneLine.MoveTo.Frequency = r.Frequency;
                    }
                }
                prePoint = r;

                // A clone is added because toneLine is reused and reset for the next point.
                lines.Add((Line)toneLine.Clone());
                toneLine.Reset();
            }
            lines.CreateToFromPoints();
            lines.Convert(ConvertTypes.Line);
        }

        /// <summary>
        /// Despite the name, returns true when a line should be drawn to t. The status of each
        /// point is its masked status when it has a masked threshold and its unmasked one
        /// otherwise. The null check cannot fire from calculateLines, which calls this only after
        /// the first point has set prePoint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool checkHideLine(TonePoint t, TonePoint tPre)
        {
            if (tPre == null)
                throw (new System.Exception(strings.ToneUILogic_checkHideLine_PreviouseToneMustNotBeNull));
            ThresholdStatus prevStatus = tPre.HasMaskedThreshold ? tPre.MaskedThresholdStatus : tPre.UmaskedThresholdStatus;
            if (t.HasMaskedThreshold)
            {
                if (t.MaskedThresholdStatus != ThresholdStatus.NoResponse && prevStatus != ThresholdStatus.NoResponse)
                {
                    return true;
                }
            }
            else
            {
                if (t.UmaskedThresholdStatus != ThresholdStatus.NoResponse && prevStatus != ThresholdStatus.NoResponse)
                {
                    return true;
                }
            }

            return false;
        }

        void clearLines()
        {
            foreach (LineCurve c in lineCurve)
                chart.RemoveCurve(c);
            lineCurve.Clear();
        }

        void clearMarkers()
        {
            foreach (BitmapMarker m in bitmapMarkers)
                chart.RemoveMarker(m);
            bitmapMarkers.Clear();
        }
        /// <summary>
        /// Adds one marker per threshold at each visible, in-range point. The loop breaks at the
        /// first frequency above the axis maximum, so any point after that one is never drawn,
        /// whatever its frequency; points below the minimum are skipped.
        /// </summary>
        protected virtual void LoadMarkers(int dpi)
        {
            // The dpi argument is stored and used as passed for bitmaps and scale below, so later
            // RefreshChart calls pass the same value each time.
            this.dpi = dpi;
            foreach (TonePoint p in data.Curve)
            {
                if (p.Frequency > coordinateSystem.XAxis.Max)
                    break;
                if (p.Frequency < coordinateSystem.XAxis.Min)
                    continue;

                if (!IsSymbolVisible(p))
                    continue;

                ContentAlignment align = ContentAlignment.MiddleCenter;
                // Bone-conduction symbols with the offset on are anchored at their left side for
                // the left ear; any ear side that is not left gets MiddleRight.
                if (data.Conduction == ConductionTypes.BoneConduction && bNotOffsetBC == false)
                    align = (data.Earside == EarSide.Left) ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight;

                if (p.HasMaskedThreshold)
                {
                    IASymbol symbol1 = sm.GetSymbol(new ThresholdInformation(data, p, true));
                    Bitmap l = asColored ? symbol1.GetBitmap(SymbolManager.StandardSymbolPrintSize, dpi) : symbol1.GetBitmap(SymbolManager.StandardSymbolPrintSize, Color.Black, dpi);
                    BitmapMarker markerl = chart.NewBitmapMarker(l, false, false, align);
                    markerl.Position = new XYPoint(p.Frequency, p.MaskedThersholdIntensity);
                    markerl.Bitmap = (Bitmap)l.Clone();
                    markerl.CoordinateSystem = coordinateSystem;
                    markerl.TransParentColor = Color.White;
                    // Scale is dpi over 96: dpi 96 gives 1.0 and dpi 192 gives 2.0.
                    markerl.Scale = Convert.ToDouble(dpi) / 96d;
                    bitmapMarkers.Add(markerl);
                    chart.AddMarker(markerl);
                }

                // When the masked-only setting is on, a point with a masked threshold shows only
                // that marker; a point with just an unmasked threshold still gets its marker.
                if (getLocalOnlyThresholdMarkersSettingForPrint() && p.HasMaskedThreshold)
                    continue;

                if (p.HasUnmaskedThreshold)
                {
                    IASymbol symbol1 = sm.GetSymbol(new ThresholdInformation(data, p, false));
                    Bitmap l = asColored ? symbol1.GetBitmap(SymbolManager.StandardSymbolPrintSize, dpi) : symbol1.GetBitmap(SymbolManager.StandardSymbolPrintSize, Color.Black, dpi);
                    BitmapMarker markerl = chart.NewBitmapMarker(l, false, false, align);
                    markerl.Position = new XYPoint(p.Frequency, p.UnmaskedIntensity);
                    markerl.Bitmap = (Bitmap)l.Clone();
                    markerl.CoordinateSystem = coordinateSystem;
                    markerl.TransParentColor = Color.White;
                    markerl.Scale = Convert.ToDouble(dpi) / 96d;
                    bitmapMarkers.Add(markerl);
                    chart.AddMarker(markerl);
                }
            }
        }

        /// <summary>
        /// Points above 8000 are hidden when the axis maximum lies strictly between 8000 and 10000,
        /// so with a maximum of 9000 even a 9000 point is hidden. Otherwise a point is shown at the
        /// listed standard frequencies or when it shares the first or last curve point's frequency,
        /// so a 1250 point inside the curve is hidden. Indexing needs a non-empty curve, which
        /// holds inside LoadMarkers's loop. Lines do not use this test, so a hidden point can still
        /// be a line vertex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool IsSymbolVisible(TonePoint p)
        {
            if (coordinateSystem != null && coordinateSystem.XAxis.Max > 8000 && coordinateSystem.XAxis.Max < 10000 && p.Frequency > 8000)
                return false;//not show 16K

            if (p.Frequency == 125 || p.Frequency == 250 || p.Frequency == 500 || p.Frequency == 750 || 
                p.Frequency == 1000 || p.Frequency == 1500 || p.Frequency == 2000 || p.Frequency == 3000 || 
                p.Frequency == 4000 || p.Frequency == 6000 || p.Frequency == 8000 || p.Frequency == 9000 || p.Frequency == 10000 ||
                p.Frequency == 11200 || p.Frequency == 12000 || p.Frequency == 12500 || p.Frequency == 14000 ||
                p.Frequency == 16000 || p.Frequency == 18000 || p.Frequency == 20000)
                return true;
            if (data.Curve[data.Curve.Count - 1].Frequency == p.Frequency)
            {
                return true;
            }
            if (data.Curve[0].Frequency == p.Frequency)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The style and colour of every line on the curve come from the unmasked symbol of the
        /// first point; an empty curve or a None line type draws no lines.
        /// </summary>
        void addLines()
        {
            if (data.Curve.Count <= 0)
                return;
            IASymbol symbol = sm.GetSymbol(new ThresholdInformation(data, data.Curve[0], false));
            if (symbol.LineType == LineTypes.None)
                return;
            LineCalculationArray l = new LineCalculationArray();
            calculateLines(l);
            drawLines(l, symbol);
        }
    }
}
