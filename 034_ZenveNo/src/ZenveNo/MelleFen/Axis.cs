/*
 * Lays out and draws one chart axis, either horizontal or vertical, together with its value
 * labels, its unit text and its grid lines. It draws through Direct3D line and font handles taken
 * from the chart's render host. Callers set the range, scale kind, labels and grid lines, and most
 * setters that change appearance raise the dirty flag and tell the chart its UI changed. Layout
 * state is shared across calls in a fixed order: AllocateLabelSpace reserves margin and records
 * labelOffset, UpdateScaleMapping calibrates the value-to-pixel transform, UpdateScreenPosition
 * fixes the axis and text pixel positions, and UpdateGridGeometry builds grid vertices and pins
 * labels to the axis. DrawGridLines and Draw then render from that cached state.
 */
using System;
using System.Collections.Generic;
using Microsoft.DirectX;
using System.Drawing;
using System.Runtime.CompilerServices;
using App.Charting;
using AxisLabels;
using CustomAxisLabels;
using Direct3DRendering;
using MathUtil;
using Rendering.Direct3D;

namespace ZenveNo.MelleFen
{
    //-------------------------------------------------------------------------------------

    public class Axis : IComparable<Axis>
    {
        /// <summary>
        /// Default grid colour used by overloads that take no colour. It is private and only
        /// assigned in the static constructor, so unlike currentGridLineColor it never changes
        /// after type initialisation.
        /// </summary>
        private static Color GridLineColor;

        /// <summary>
        /// Parent chart, told about changes through SetUiChanged and asked for the active renderer
        /// when unit text is measured.
        /// </summary>
        private readonly Chart chart;
        private double minimum;
        private double maximum;
        private bool logarithmic;
        private string unitsText;
        /// <summary>
        /// Multiplier handed out by GetUnitsScale. It starts at 1 and only SetUnits changes it;
        /// nothing in this class applies it to positions or labels.
        /// </summary>
        private double unitsScale;
        /// <summary>
        /// Grid line positions in axis units. Each index lines up with gridLineInfos, and with
        /// gridLinePixels once UpdateGridGeometry has run.
        /// </summary>
        private readonly List<double> gridLinePositions;
        /// <summary>
        /// Value-to-pixel transform, calibrated by UpdateScaleMapping and shared with labels and
        /// other axes through GetScaleMapper.
        /// </summary>
        private readonly AxisTransform scaleMapper;
        private readonly bool isXAxis;
        /// <summary>
        /// When false, ComputeLabelStagger returns at once, so overlapping x labels are left on one
        /// row.
        /// </summary>
        private bool usePadding;
        private List<AxisLabel> labels;
        private string labelFormat;
        /// <summary>
        /// Render-host font handles for normalFont and markedFont. Draw picks one by the marked
        /// flag, while MeasureUnitText always uses the marked handle.
        /// </summary>
        private FontCacheEntry normalFontHandle;
        private FontCacheEntry markedFontHandle;
        private Font normalFont;
        private Font markedFont;
        /// <summary>
        /// Sort key read by CompareTo; changing it through OrderIndex marks the axis dirty.
        /// </summary>
        private int orderIndex;
        private bool marked;
        /// <summary>
        /// Side of the plot that holds the axis line. Floating instead puts the line at
        /// floatingAxisLocation, measured in the other axis's units.
        /// </summary>
        private Placement axisPlacement;
        private Placement textPlacement;
        /// <summary>
        /// Floating here stands for "not set": GetEffectivePlacement then falls back to
        /// axisPlacement.
        /// </summary>
        private Placement textPlacementSide;
        private UnitTextPlacement unitTextPlacement;
        /// <summary>
        /// Pixel distance between the text position and the labels. AllocateLabelSpace overwrites
        /// it with the running margin offset, and the draw methods negate it for the top and right
        /// sides.
        /// </summary>
        private int labelOffset;
        private int unitTextMargin;
        private double floatingAxisLocation;
        /// <summary>
        /// Pixel row (x axis) or column (y axis) of the axis line, set by UpdateScreenPosition and
        /// read when labels and the line are placed.
        /// </summary>
        private int axisScreenPosition;
        /// <summary>
        /// Pixel row or column that label text is offset from. It follows axisScreenPosition when
        /// text placement is Floating.
        /// </summary>
        private int textScreenPosition;
        /// <summary>
        /// Line style, width and colour for each grid line, at the same index as its position.
        /// </summary>
        private List<GridLineInfo> gridLineInfos;
        /// <summary>
        /// Three vertices per grid line, built by UpdateGridGeometry and read back in triples by
        /// DrawGridLines.
        /// </summary>
        private Vector3[] gridLineVertices;
        /// <summary>
        /// Pixel coordinate of each grid position, filled by the scale mapper in
        /// UpdateGridGeometry.
        /// </summary>
        private readonly List<int> gridLinePixels;
        private D3DLineWrapper gridLine;
        /// <summary>
        /// Colour of the most recent explicit grid colour call, reused by overloads that take no
        /// colour.
        /// </summary>
        private Color currentGridLineColor;
        private D3DLineWrapper axisLine;
        /// <summary>
        /// Two endpoints of the axis line, reused and rewritten on every draw.
        /// </summary>
        private readonly Vector3[] axisLinePoints;
        /// <summary>
        /// Pending-change flag; HasPendingChanges reads it and SetDirty clears or sets it from
        /// outside.
        /// </summary>
        private bool dirty;
        private Rectangle unitTextLocation;
        /// <summary>
        /// Extra margin of 0 or 12 pixels chosen by ComputeLabelStagger. AllocateLabelSpace adds it
        /// to the space it reserves.
        /// </summary>
        private int labelStagger;
        /// <summary>
        /// Vertical shift for each label, indexed like labels. Non-zero entries push alternate x
        /// labels down by 12 pixels.
        /// </summary>
        private int[] labelStaggerOffsets;
        private UnitTextCorner unitTextCorner;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Axis()
        {
            GridLineColor = Color.FromArgb(50, Color.Gray);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Axis(Chart parent, bool isXAxis)
        {
            unitsScale = 1;

            gridLinePositions = new List<double>();

            scaleMapper = new AxisTransform();
            this.isXAxis = true;
            usePadding = true;
            labels = new List<AxisLabel>();
            labelFormat = MessageCatalog.GetString(0);
            normalFont = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
            markedFont = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
            unitTextPlacement = UnitTextPlacement.OutsideCoordinate;
            labelOffset = DefaultOffset;
            unitTextMargin = 5;
            gridLineInfos = new List<GridLineInfo>();
            gridLineVertices = new Microsoft.DirectX.Vector3[0];
            gridLinePixels = new List<int>();
            currentGridLineColor = GridLineColor;
            axisLinePoints = new Vector3[2];

            chart = parent;
            this.isXAxis = isXAxis;

            // A linear mapping calibrated over 0..1 gives the transform a usable state until
            // UpdateScaleMapping calibrates it for a real plot rectangle.
            scaleMapper.Kind = AxisScaleType.TransformType.Linear;
            scaleMapper.Calibrate(0, 1, 1, 0);

            axisLinePoints[0] = new Vector3();
            axisLinePoints[1] = new Vector3();

            // X axes start on the bottom edge and y axes on the left. Labels follow this side
            // because textPlacementSide starts as Floating.
            axisPlacement = isXAxis ? Placement.Bottom : Placement.Left;
            textPlacementSide = Placement.Floating;

            // Runs after the fonts above are created, because GetFontItem is given those Font
            // objects.
            InitializeHandles(parent.GetDirect3DSupport());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InitializeHandles(Direct3DRenderHost font3D)
        {
            // Locks the instance while all four handles are replaced, so other code locking the
            // same object sees them change together.
            lock (this)
            {
                // Both lines start at width 1. SetAutoGrid and DrawGridLines later swap gridLine
                // for handles of other widths.
                gridLine = font3D.GetScaledItem(1);
                axisLine = font3D.GetScaledItem(1);
                normalFontHandle = font3D.GetFontItem(normalFont);
                markedFontHandle = font3D.GetFontItem(markedFont);
            }
        }

        #region Public Properties

        public bool UsePadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return usePadding; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { usePadding = value; }
        }

        /// <summary>
        /// The position of the unit text.
        /// </summary>
        public UnitTextPlacement UnitTextPosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return unitTextPlacement; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { unitTextPlacement = value; }
        }

        /// <summary>
        /// The rectangle indicate the location of the unit text. This is useful when unit text placement is OutsideAxis.
        /// </summary>
        public Rectangle UnitTextLocation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return unitTextLocation; }
        }

        public double Min
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return minimum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only stores the value and flags a redraw. The scale mapper keeps its old
                // calibration until UpdateScaleMapping runs.
                minimum = value;
                dirty = true;
                chart.SetUiChanged(true);
            }
        }

        public double Max
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return maximum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                maximum = value;
                dirty = true;
                chart.SetUiChanged(true);
            }
        }

        public bool Logarithmic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return logarithmic;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // When the scale kind actually changes, the calibration is reset to 0..1 so no
                // range calibrated under the previous kind carries over. UpdateScaleMapping has to
                // run again before pixels are computed.
                if (value != logarithmic)
                {
                    scaleMapper.Calibrate(0, 1, 1, 0);
                }
                logarithmic = value;
                scaleMapper.Kind = logarithmic ? AxisScaleType.TransformType.Logarithmic : AxisScaleType.TransformType.Linear;
            }
        }

        public int OrderIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return orderIndex;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigning the current value does nothing, so the chart is not asked to redraw
                // for a change that did not happen.
                if (orderIndex != value)
                {
                    orderIndex = value;
                    dirty = true;
                    chart.SetUiChanged(true);
                }
            }
        }

        public string LabelFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return labelFormat;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                labelFormat = value;
            }
        }

        public bool Marked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return marked;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (marked != value)
                {
                    marked = value;
                    dirty = true;
                    chart.SetUiChanged(true);
                }
            }
        }

        public Font NormalFont
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return normalFont;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                normalFont = value;
                // The new handle comes from the chart's static render host, not from the host
                // passed to InitializeHandles.
                normalFontHandle = Chart.direct3DSupport.GetFontItem(value);
                dirty = true;
                chart.SetUiChanged(true);
            }
        }

        public Font MarkedFont
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return markedFont;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                markedFont = value;
                markedFontHandle = Chart.direct3DSupport.GetFontItem(value);
                dirty = true;
                chart.SetUiChanged(true);
            }
        }

        /// <summary>
        /// The axis placement. Set to Placement.Floating to allow the floating axes to operate.
        /// </summary>
        public Placement AxisPlacement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return axisPlacement; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { axisPlacement = value; }
        }

        /// <summary>
        /// The cartesian coordinate at which the floating axis is located. This will be ignored if axis placement is not floating.
        /// </summary>
        public double FloatingAxisLocation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return floatingAxisLocation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { floatingAxisLocation = value; }
        }

        /// <summary>
        /// The text placement with relation to tic marks.
        /// </summary>
        public Placement TextPlacement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return textPlacement; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { textPlacement = value; }
        }

        /// <summary>
        /// The axis placement on a 3D chart (relative to the graph).
        /// </summary>
        public Placement TextPlacementSide
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return textPlacementSide; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { textPlacementSide = value; }
        }

        /// <summary>
        /// <para>
        /// Where the corner text is placed for Y axis scaling text.  Only applies when
        /// both a Y2 axis and TextPlacement is Floating.
        /// </para>
        /// </summary>
        public UnitTextCorner UnitTextCorner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return unitTextCorner; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { unitTextCorner = value; }
        }

        #endregion Public Properties

        //-------------------------------------------------------------------------------------

        #region Public Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUnits(string unitsText, double unitsScale)
        {
            // Only stored here. unitsText is measured for layout and drawn as the unit caption;
            // unitsScale is only returned through GetUnitsScale.
            this.unitsText = unitsText;
            this.unitsScale = unitsScale;
        }

        /// <overloads>Sets the grid lines</overloads>
        /// <summary>
        /// <para>
        /// This method sets the grid lines.
        /// </para>
        /// </summary>
        /// <param name="min">The smallest value for the range of positions for the grid lines.</param>
        /// <param name="max">The largest value for the range of positions for the grid lines.</param>
        /// <param name="intervals">
        /// <para>
        /// The number of intervals between the grid lines.
        /// </para>
        /// <para>
        /// NOTE: On a logarithmic scale axis, this is limited to nine.
        /// </para>
        /// </param>
        /// <param name="lineStyle">The style of the line which forms the grid lines.</param>
        /// <param name="width">The width of the line which forms the grid lines.</param>
        /// <param name="color">The color of the line which forms the grid lines.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAutoGrid(double min, double max, int intervals, LineStyle lineStyle, float width, Color color)
        {
            // Positions are appended to any existing grid lines. Call ClearGridLines first to
            // replace them instead of adding to them.
            currentGridLineColor = color;

            if (!logarithmic)
            {
                double position = min;
                // Equal spacing, for example min 0, max 10 and 4 intervals give a step of 2.5 and
                // lines at 0, 2.5, 5 and 7.5 from the loop.
                double step = (max - min) / intervals;
                for (int i = 0; i < intervals; i++)
                {
                    gridLinePositions.Add(position);
                    gridLineInfos.Add(new GridLineInfo(color, width, lineStyle));
                    position += step;
                }

                // Max is appended on its own, so the last line lands exactly on max rather than on
                // the accumulated sum; the example above ends with 10, giving five lines. With
                // intervals of 0 or less the loop is skipped and only this line is added.
                gridLinePositions.Add(max);
                gridLineInfos.Add(new GridLineInfo(color, width, lineStyle));
            }
            else
            {
                // On a log axis the count sets how many multiples of each power of ten are tried,
                // so it is capped at 9.
                if (intervals > 9)
                {
                    intervals = 9;
                }

                // Log10 needs a positive minimum; zero or a negative value raises
                // OverflowException before any line is added.
                if (min <= 0)
                {
                    throw new OverflowException();
                }

                // Only whole decades inside the range are walked. For min 2 and max 500 this gives
                // first 1 and last 2, so size 2 and the bases 10 and 100; values between 2 and 9
                // get no lines.
                int firstDecade = (int)global::System.Math.Ceiling(global::System.Math.Log10(min));
                int lastDecade = (int)global::System.Math.Floor(global::System.Math.Log10(max));
                int size = lastDecade - firstDecade + 1;

                for (int i = 0; i < size; i++)
                {
                    double value = global::System.Math.Pow(10, firstDecade + i);
                    double positionValue = value;
                    if (min <= positionValue && positionValue <= max)
                    {
                        gridLinePositions.Add(positionValue);
                        gridLineInfos.Add(new GridLineInfo(color, width, lineStyle));
                    }

                    // Adds the multiples 2·value up to intervals·value that fall within the range.
                    // For min 2, max 500 and 9 intervals, this gives 10, 20…90, then 100, 200,
                    // 300, 400 and 500, since 600 and above exceed max.
                    for (int k = 1; k < intervals; k++)
                    {
                        positionValue = value + k * value;

                        if (min <= positionValue && positionValue <= max)
                        {
                            gridLinePositions.Add(positionValue);
                            gridLineInfos.Add(new GridLineInfo(color, width, lineStyle));
                        }
                    }
                }
            }

            // A new line handle is fetched only when the width differs from the current one.
            if (gridLine.GetWidth() != width)
            {
                gridLine = Chart.direct3DSupport.GetScaledItem(width);
            }
        }
        
        /// <summary>
        /// <para>
        /// This method sets the grid lines.
        /// </para>
        /// </summary>
        /// <param name="min">The smallest value for the range of positions for the grid lines.</param>
        /// <param name="max">The largest value for the range of positions for the grid lines.</param>
        /// <param name="intervals">
        /// <para>
        /// The number of intervals between the grid lines.
        /// </para>
        /// <para>
        /// NOTE: On a logarithmic scale axis, this is limited to nine.
        /// </para>
        /// </param>
        /// <param name="lineStyle">The style of the line which forms the grid lines.</param>
        /// <param name="width">The width of the line which forms the grid lines. Will use default when not supplied.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAutoGrid(double min, double max, int intervals, LineStyle lineStyle, float width)
        {
            // Uses the static default colour, not the last colour passed in.
            SetAutoGrid(min, max, intervals, lineStyle, width, GridLineColor);
        }

        /// <summary>
        /// <para>
        /// This method sets the grid lines.
        /// </para>
        /// </summary>
        /// <param name="min">The smallest value for the range of positions for the grid lines.</param>
        /// <param name="max">The largest value for the range of positions for the grid lines.</param>
        /// <param name="intervals">
        /// <para>
        /// The number of intervals between the grid lines.
        /// </para>
        /// <para>
        /// NOTE: On a logarithmic scale axis, this is limited to nine.
        /// </para>
        /// </param>
        /// <param name="lineStyle">The style of the line which forms the grid lines. Width and color will use defaults.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAutoGrid(double min, double max, int intervals, LineStyle lineStyle)
        {
            // Reuses the width of the current gridLine handle, which after drawing is the width of
            // the last group DrawGridLines drew, together with the last explicit colour.
            SetAutoGrid(min, max, intervals, lineStyle, gridLine.GetWidth(), currentGridLineColor);
        }

        /// <summary>
        /// <para>
        /// This function sets the grid lines.
        /// </para>
        /// </summary>
        /// <param name="intervals">
        /// <para>
        /// The number of intervals between the grid lines.
        /// </para>
        /// <para>
        /// NOTE: On a logarithmic scale axis, this is limited to nine.
        /// </para>
        /// </param>
        /// <param name="lineStyle">The style of the line which forms the grid lines. Width and color will use defaults.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAutoGrid(int intervals, LineStyle lineStyle)
        {
            // Spans the full Min..Max range with width 1 and the last explicit colour.
            SetAutoGrid(minimum, maximum, intervals, lineStyle, 1, currentGridLineColor);
        }

        /// <summary>
        /// <para>
        /// This function sets the grid lines.
        /// </para>
        /// </summary>
        /// <param name="intervals">
        /// <para>
        /// The number of intervals between the grid lines.
        /// </para>
        /// <para>
        /// NOTE: On a logarithmic scale axis, this is limited to nine.
        /// </para>
        /// </param>
        /// <param name="lineStyle">The style of the line which forms the grid lines. Width and color will use defaults.</param>
        /// <param name="width">The width of the line which forms the grid lines. Will use default when not supplied.</param>
        /// <param name="color">The color of the line which forms the grid lines.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAutoGrid(int intervals, LineStyle lineStyle, float width, Color color)
        {
            // Grid lines over the full Min..Max range with the given width and colour.
            SetAutoGrid(minimum, maximum, intervals, lineStyle, width, color);
        }

        /// <summary>
        /// <para>
        /// This function sets the grid lines.
        /// </para>
        /// </summary>
        /// <param name="intervals">
        /// <para>
        /// The number of intervals between the grid lines.
        /// </para>
        /// <para>
        /// NOTE: On a logarithmic scale axis, this is limited to nine.
        /// </para>
        /// </param>
        /// <param name="lineStyle">The style of the line which forms the grid lines.</param>
        /// <param name="width">The width of the line which forms the grid lines. Will use default when not supplied.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAutoGrid(int intervals, LineStyle lineStyle, float width)
        {
            // Full Min..Max range with the static default colour.
            SetAutoGrid(minimum, maximum, intervals, lineStyle, width, GridLineColor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearGridLine(double position)
        {
            // Matches by exact double equality, so a position has to be passed with the same value
            // that was added.
            for (int i = 0; i < gridLinePositions.Count; i++)
            {
                if (gridLinePositions[i] == position)
                {
                    // The pixel list is trimmed only when it still has one entry per position,
                    // which is the case right after UpdateGridGeometry.
                    if (gridLinePixels.Count == gridLinePositions.Count)
                    {
                        gridLinePixels.RemoveAt(i);
                    }

                    gridLinePositions.Remove(gridLinePositions[i]);
                    gridLineInfos.Remove(gridLineInfos[i]);
                    // Stops after the first match, so duplicate lines at the same position stay.
                    return;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearGridLines()
        {
            // Empties all three index-aligned lists together so they stay the same length.
            gridLinePositions.Clear();
            gridLineInfos.Clear();
            gridLinePixels.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddGridLines(LineStyle lineStyle, Color color, params double[] positions)
        {
            AddGridLines(1, lineStyle, color, positions);
        }
                
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddGridLines(float width, LineStyle lineStyle, Color color, params double[] positions )
        {
            // Positions are appended as given, with no check against Min and Max. The colour also
            // becomes the default for later colourless calls.
            currentGridLineColor = color;
            foreach (double d in positions)
            {
                double position = d;
                gridLinePositions.Add(position);
                gridLineInfos.Add(new GridLineInfo(color, width, lineStyle));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddGridLines(float width, LineStyle lineStyle, params double[] positions)
        {
            // Width is kept, colour is the static default.
            AddGridLines(width, lineStyle, GridLineColor, positions );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddGridLines(LineStyle lineStyle, params double[] positions)
        {
            // Width 1 with the last explicit colour.
            AddGridLines(1, lineStyle, currentGridLineColor, positions);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("Tics are no longer supported")]
        public void ClearTics()
        {
            // Does nothing and reports nothing.
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("Tics are no longer supported")]
        public void AddMultipleTicks(int ticSize, params double[] positions)
        {
            // Ignores both arguments and returns.
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("Tics are no longer supported")]
        public void AddTicks(double min, double max, int intervals, int ticSize)
        {
            // Ignores all arguments and returns.
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("Tics are no longer supported")]
        public void AddTicks(int intervals, int ticSize)
        {
            // Ignores both arguments and returns.
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddMultipleLabels(int ticSize, params double[] positions)
        {
            // ticSize is ignored. Each position becomes an AxisLabel owned by this axis. Unlike
            // AddLabels, the axis is not marked dirty.
            foreach (double d in positions)
            {
                double position = d;
                labels.Add(new AxisLabel(this, position));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("Tics are no longer supported, use AddCustomLabel(double, string) instead.")]
        public void AddCustomLabel(double position, string text, int ticSize)
        {
            // ticSize is ignored, so this behaves the same as the two-argument overload.
            labels.Add(new CustomAxisLabel(this, position, text));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddCustomLabel(double position, string text)
        {
            // Adds one label carrying the given text at the given position.
            labels.Add(new CustomAxisLabel(this, position, text));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("Tics are no longer supported, use AddLabels(double, double, int) instead.")]
        public void AddLabels(double min, double max, int intervals, int ticSize)
        {
            // ticSize is dropped and the call is forwarded.
            AddLabels(min, max, intervals);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddLabels(double min, double max, int intervals)
        {
            if (!logarithmic)
            {
                // The loop runs intervals + 1 times, so both ends get a label. For min 0, max 100
                // and 4 intervals the labels are 0, 25, 50, 75 and 100. The last one comes from
                // repeated addition rather than being set to max.
                double position = min;
                double step = (max - min) / intervals;
                for (int i = 0; i <= intervals; i++)
                {
                    labels.Add(new AxisLabel(this, position));
                    position += step;
                }
            }
            else
            {
                // The cap is 10 and the count is then reduced by one, so the inner loop tries at
                // most the multiples 2 to 9, the same set as the grid lines. For min 1, max 100
                // and 10 intervals, the labels are 1, 2…9, 10, 20…90 and 100, nineteen in all.
                if (intervals > 10)
                {
                    intervals = 10;
                }
                intervals--;

                // Log10 needs a positive minimum, so zero or a negative value raises
                // OverflowException before any label is added.
                if (min <= 0)
                {
                    throw new OverflowException();
                }

                int firstDecade = (int)global::System.Math.Ceiling(global::System.Math.Log10(min));
                int lastDecade = (int)global::System.Math.Floor(global::System.Math.Log10(max));
                int size = lastDecade - firstDecade + 1;

                for (int i = 0; i < size; i++)
                {
                    double value = global::System.Math.Pow(10, firstDecade + i);
                    double val = value;
                    if (min <= val && val <= max)
                    {
                        labels.Add(new AxisLabel(this, val));
                    }

                    for (int k = 1; k < intervals; k++)
                    {
                        val = value + k * value;

                        if (min <= val && val <= max)
                        {
                            labels.Add(new AxisLabel(this, val));
                        }
                    }
                }
            }

            // Label changes affect layout, so the axis is marked dirty and the chart is told to
            // redraw.
            dirty = true;
            chart.SetUiChanged(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("Tics are no longer supported")]
        public void AddLabels(int intervals, int ticSize)
        {
            // ticSize is ignored; labels span the current Min..Max.
            AddLabels(minimum, maximum, intervals);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddLabels(int intervals)
        {
            // Labels span the current Min..Max.
            AddLabels(minimum, maximum, intervals);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearLabels()
        {
            // After clearing, a fresh empty list takes the old one's place.
            labels.Clear();
            labels = new List<AxisLabel>();
        }

        #endregion Public Methods

        /// <summary>
        /// <para>
        /// Size of the tics in pixels.
        /// </para>
        /// </summary>
        private const int TicSize = 5;

        /// <summary>
        /// Starting value for labelOffset until AllocateLabelSpace assigns a margin offset.
        /// </summary>
        private const int DefaultOffset = 5;

        #region Public Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CompareTo(Axis other)
        {
            // Axes sort by OrderIndex alone. A null other throws NullReferenceException.
            return orderIndex.CompareTo(other.orderIndex);
        }

        #endregion Public Methods

        #region Internal Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsHorizontal()
        {
            // Returns the orientation given to the constructor.
            return isXAxis;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool HasPendingChanges()
        {
            // Reports the dirty flag.
            return dirty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetDirty(bool value)
        {
            // Sets the dirty flag from outside this class.
            dirty = value;
        }

        /// <summary>
        /// Largest label extent across the axis: label height on the x axis, label width (and unit text width) otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetLabelExtent()
        {
            int y = 0;

            if (isXAxis)
            {
                foreach (AxisLabel label in labels)
                {
                    y = global::System.Math.Max(y, label.Bounds().Height);
                }

                return y;
            }

            foreach (AxisLabel label in labels)
            {
                y = global::System.Math.Max(y, label.Bounds().Width);
            }

            // On a vertical axis, unit text placed outside the plot sits in the label column, so
            // its width can widen the column.
            if (unitTextPlacement == UnitTextPlacement.OutsideCoordinate)
            {
                Rectangle size = MeasureUnitText(unitsText);
                y = global::System.Math.Max(y, size.Width);
            }
            return y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetLabelWidthWithUnits()
        {
            int y = 0;

            foreach (AxisLabel label in labels)
            {
                y = global::System.Math.Max(y, label.Bounds().Width);
            }

            // Unlike GetLabelExtent, unit text width counts here whatever its placement.
            Rectangle size = MeasureUnitText(unitsText);
            y = global::System.Math.Max(y, size.Width);

            return y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetTotalThickness()
        {
            Rectangle unitSize = MeasureUnitText(unitsText);

            if (isXAxis)
            {
                // For an x axis with unit text 30 pixels wide and labels at most 20 wide,
                // GetLabelWidthWithUnits returns 30, so the thickness is 30 + 5 + 15 = 50.
                return (unitSize.Width + 5 + (GetLabelWidthWithUnits() / 2));
            }

            // A vertical axis needs only the unit text height plus 5 pixels.
            return unitSize.Height + 5;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AxisTransform GetScaleMapper()
        {
            return scaleMapper;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double GetUnitsScale()
        {
            return unitsScale;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateScaleMapping(Rectangle coords)
        {
            if (isXAxis)
            {
                // The x axis spans the plot width starting at its left edge.
                scaleMapper.Calibrate(minimum, maximum, coords.Width, coords.Left);
            }
            else
            {
                // The y axis is calibrated with maximum first and Top as origin, so larger values
                // land higher on screen. DrawVertical relies on this.
                scaleMapper.Calibrate(maximum, minimum, coords.Height, coords.Top);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateGridGeometry(Rectangle coords)
        {
            if (isXAxis)
            {
                foreach (AxisLabel label in labels)
                {
                    // Every label gets the axis row as its y before staggering is worked out from
                    // their x positions.
                    label.SetVerticalPosition(axisScreenPosition);
                }

                ComputeLabelStagger();
            }
            else
            {
                foreach (AxisLabel label in labels)
                {
                    label.SetHorizontalPosition(axisScreenPosition);
                }
            }

            // Converts every grid position to a pixel with the current calibration, so
            // UpdateScaleMapping has to run first.
            scaleMapper.ToPixels(gridLinePositions, gridLinePixels);

            // The vertex array is reallocated only when the grid line count changes, and reused
            // otherwise.
            if (gridLineVertices.Length != (gridLinePixels.Count * 3))
            {
                gridLineVertices = new Vector3[(gridLinePixels.Count * 3)];
            }

            if (isXAxis)
            {
                int x = 0;
                // Coordinates are absolute: each line runs from 0 to the rectangle's bottom edge,
                // not to its height. Each line is stored as out, far end and back, so consecutive
                // triples in one point array meet along the 0 edge.
                int size = coords.Bottom;
                foreach (int position in gridLinePixels)
                {
                    gridLineVertices[x] = new Vector3(position, 0f, 0f);
                    x++;

                    gridLineVertices[x] = new Vector3(position, size, 0f);
                    x++;

                    gridLineVertices[x] = new Vector3(position, 0f, 0f);
                    x++;
                }
            }
            else
            {
                int x = 0;
                // Horizontal grid lines run from x = 0 to the rectangle's right edge, with the
                // same three-point pattern.
                int size = coords.Right;
                foreach (int position in gridLinePixels)
                {
                    gridLineVertices[x] = new Vector3(0f, position, 0f);
                    x++;

                    gridLineVertices[x] = new Vector3(size, position, 0f);
                    x++;

                    gridLineVertices[x] = new Vector3(0f, position, 0f);
                    x++;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DrawGridLines(Graphics2.DrawingStrategy sprite)
        {
            // Lines that share a GridLineInfo are gathered into one point array, giving one draw
            // call per distinct style. The sorted dictionary orders the groups by GridLineInfo.
            SortedDictionary<GridLineInfo, List<Vector3>> gridLinesByGroup = new SortedDictionary<GridLineInfo, List<Vector3>>();
            int i;
            GridLineInfo gridLineInfo;
            List<Vector3> gridLines;
            // The line count comes from the vertices built by the last UpdateGridGeometry. Lines
            // added since then are not drawn until geometry is rebuilt.
            for (i = 0; i < this.gridLineVertices.GetLength(0) / 3; i++)
            {
                // Relies on gridLineInfos holding the same index order as the vertex triples.
                gridLineInfo = gridLineInfos[i];
                if (!gridLinesByGroup.TryGetValue(gridLineInfo, out gridLines))
                {
                    gridLines = new List<Vector3>();
                    gridLinesByGroup.Add(gridLineInfo, gridLines);
                }

                gridLines.Add(this.gridLineVertices[3 * i]);
                gridLines.Add(this.gridLineVertices[3 * i + 1]);
                gridLines.Add(this.gridLineVertices[3 * i + 2]);
            }

            GridLineInfo groupKey;
            Vector3[] gridLinePoints;
            foreach (KeyValuePair<GridLineInfo, List<Vector3>> group in gridLinesByGroup)
            {
                groupKey = group.Key;
                // Each group fetches a handle of its own width. The handle stays in gridLine
                // afterwards, which affects overloads that read its width.
                this.gridLine = Chart.direct3DSupport.GetScaledItem(group.Key.width);
                gridLinePoints = group.Value.ToArray();

                sprite.DrawLine(this.gridLine, gridLinePoints, groupKey.color, groupKey.lineStyle);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Draw(Graphics2.DrawingStrategy bColorSpriteVtx)
        {
            // Marked axes draw their labels with the marked font.
            FontCacheEntry os = marked ? markedFontHandle : normalFontHandle;

            // The sprite batch opened here is closed by DrawHorizontal or DrawVertical after the
            // text, before the axis line is drawn.
            bColorSpriteVtx.BeginSprite();
            if (isXAxis)
            {
                DrawHorizontal(bColorSpriteVtx, os);
            }
            else
            {
                DrawVertical(bColorSpriteVtx, os);
            }
        }

        /// <summary>
        /// Placement position of axis
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Placement GetEffectivePlacement()
        {
            // Floating serves as "not set" here: the side setting wins, then the axis placement,
            // then the default for the orientation.
            if (textPlacementSide != Placement.Floating)
            {
                return textPlacementSide;
            }

            // Normal is the orientation's own side (bottom, left), Reversed the opposite one.
            if (axisPlacement == Placement.Reversed)
            {
                return isXAxis ? Placement.Top : Placement.Right;
            }

            // An explicit side is returned unchanged even if it does not suit the orientation. For
            // example, Left on an x axis makes DrawHorizontal throw.
            if (axisPlacement != Placement.Floating && axisPlacement != Placement.Normal)
            {
                return axisPlacement;
            }

            if (isXAxis)
            {
                return Placement.Bottom;
            }

            return Placement.Left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetAxisScreenPosition()
        {
            // Row or column set by the last UpdateScreenPosition.
            return axisScreenPosition;
        }

        /// <summary>
        /// Meausres the offset the axis requires
        /// </summary>
        /// <param name="x">offset on the left or top side</param>
        /// <param name="y">offset on the right or bottom side</param>
        /// <param name="padding">amount of padding to pad with.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AllocateLabelSpace(ref int x, ref int y, int padding)
        {
            // DETERMINATION OF PLACEMENT
            Placement textPlacment = textPlacement == Placement.Floating ? axisPlacement : textPlacement;

            // Staggering is computed first, so labelStagger is current for the space reserved
            // below. Space is reserved only when the label side matches the effective placement.
            // GetEffectivePlacement never returns Floating, so a floating axis with floating text
            // reserves nothing.
            ComputeLabelStagger();
            // ADD TO OFFSET
            if (GetEffectivePlacement() == textPlacment)
            {
                switch (textPlacment)
                {
                    case Placement.Left:
                    case Placement.Top:
                        // Records the margin already taken as this axis's offset, then grows it.
                        // With x = 0, extent 14, padding 5 and stagger 12, labelOffset becomes 0
                        // and x becomes 31, so the next axis on that side starts further out.
                        labelOffset = x;
                        x += GetLabelExtent() + padding + labelStagger;
                        break;
                    case Placement.Right:
                    case Placement.Bottom:
                        labelOffset = y;
                        y += GetLabelExtent() + padding + labelStagger;
                        break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateScreenPosition(Axis axisX, int leftAxis, int rightAxis)
        {
            double scale;
            switch (axisPlacement)
            {
                case Placement.Floating:
                    // A floating axis is placed at its location in the other axis's units, clamped
                    // into that axis's Min..Max and mapped through that axis's transform.
                    scale = RangeMath.Clamp(floatingAxisLocation, axisX.minimum, axisX.maximum);
                    axisScreenPosition = axisX.GetScaleMapper().ToPixel(scale);
                    break;
                case Placement.Right:
                case Placement.Bottom:
                    // Placements with no case here, such as Normal or Reversed, leave
                    // axisScreenPosition at its previous value.
                    axisScreenPosition = rightAxis;
                    break;
                case Placement.Left:
                case Placement.Top:
                    axisScreenPosition = leftAxis;
                    break;
            }

            // Text follows its own placement. Floating text sits on the axis line computed above,
            // so this switch has to run second.
            switch (textPlacement)
            {
                case Placement.Left:
                case Placement.Top:
                    textScreenPosition = leftAxis;
                    break;
                case Placement.Right:
                case Placement.Bottom:
                    textScreenPosition = rightAxis;
                    break;
                case Placement.Floating:
                    textScreenPosition = axisScreenPosition;
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Rectangle MeasureUnitText(string s)
        {
            // Always measures with the marked-font handle, whichever font Draw uses.
            return chart.GetActiveRenderer().MeasureString(markedFontHandle, s, System.Drawing.ContentAlignment.TopLeft);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawHorizontal(Graphics2.DrawingStrategy sprite,
            FontCacheEntry font)
        {
            // Pixel ends of the axis. Labels whose x falls outside this span are skipped.
            int xPos = scaleMapper.ToPixel(minimum);
            int xPos2 = scaleMapper.ToPixel(maximum);
            int offset;
            ContentAlignment ca;
            switch (GetEffectivePlacement())
            {
                case Placement.Bottom:
                    // Bottom labels hang below the text row, top labels sit above it through a
                    // negative offset.
                    offset = labelOffset;
                    ca = ContentAlignment.TopCenter;
                    break;
                case Placement.Top:
                    offset = -labelOffset;
                    ca = ContentAlignment.BottomCenter;
                    break;
                default:
                    // An x axis drawn with any side other than Bottom or Top throws here.
                    throw new ArgumentException(MessageCatalog.GetString(6));
            }

            Rectangle size1 = new Rectangle();

            int k = 0;
            foreach (AxisLabel label in labels)
            {
                // Skipped labels still advance k, so k keeps matching the labelStaggerOffsets
                // index.
                if (label.Position().X < xPos || label.Position().X > xPos2)
                {
                    k++;
                    continue;
                }

                string cts = label.Text();
                size1 = sprite.MeasureString(font, cts, ca);
                size1.X = size1.X + (int)label.Position().X;

                // The stagger offset is added only when ComputeLabelStagger has built the offsets
                // array.
                size1.Y = size1.Y + (textScreenPosition + offset + (labelStaggerOffsets != null ? labelStaggerOffsets[k] : 0));

                sprite.DrawText(font,
                    cts,
                    ca, 
                    size1, 
                    Color.Black);

                k++;

                // Unit text is drawn only after the last label in the list, and only if that label
                // was inside the visible span.
                if (labels.Count <= k)
                {
                    if (unitTextPlacement == UnitTextPlacement.OutsideCoordinate)
                    {
                        size1 = sprite.MeasureString(font, unitsText, ca);
                        // Placed 16 pixels right of the last label's x, without stagger, and the
                        // rectangle is kept in UnitTextLocation.
                        size1.X = (int)label.Position().X + 16;
                        size1.Y = size1.Y + (textScreenPosition + offset);

                        sprite.DrawText(font,
                            unitsText,
                            ContentAlignment.TopLeft,
                            size1, 
                            Color.Black);

                        unitTextLocation = size1;
                    }
                    else if (unitTextPlacement == UnitTextPlacement.WithinCoordinate)
                    {
                        size1 = sprite.MeasureString(font, unitsText, ca);
                        
                        switch (this.UnitTextCorner)
                        {
                            case UnitTextCorner.TopRight:
                                // Each corner right-aligns the unit text to the axis's right end.
                                // The rows differ: below the axis for TopRight, above it
                                // otherwise.
                                size1.X = xPos2 - size1.Width - unitTextMargin;
                                size1.Y = axisScreenPosition + 4;
                                break;
                            case UnitTextCorner.BottomRight:
                                size1.X = xPos2 - size1.Width - 7;
                                size1.Y = axisScreenPosition - size1.Height - 4;
                                break;
                            case UnitTextCorner.BottomLeft:
                            default:
                                size1.X = xPos2 - size1.Width - unitTextMargin;
                                size1.Y = axisScreenPosition - size1.Height - offset;
                                break;
                        }

                        sprite.DrawText(font,
                            unitsText,
                            ContentAlignment.TopLeft,
                            size1,
                            Color.Black);

                        unitTextLocation = size1;
                    }
                }
            }

            sprite.EndSprite();

            // The axis line is drawn after EndSprite, from minimum to maximum at the axis row.
            axisLinePoints[0].X = xPos;
            axisLinePoints[1].X = xPos2;

            axisLinePoints[0].Y = axisLinePoints[1].Y = axisScreenPosition;

            sprite.DrawLine(axisLine,
                axisLinePoints,
                Color.Black,
                LineStyle.Continuous);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawVertical(Graphics2.DrawingStrategy sprite,
            FontCacheEntry font)
        {
            // On the vertical axis, maximum maps to the smaller pixel (top) and minimum to the
            // larger one. Visible labels therefore lie between yPos and yPos2.
            int yPos = scaleMapper.ToPixel(maximum);
            int yPos2 = scaleMapper.ToPixel(minimum);
            int offset;
            ContentAlignment ca;
            switch (GetEffectivePlacement())
            {
                case Placement.Left:
                    // Left-side labels are right-aligned and shifted left by the offset;
                    // right-side labels get the negated offset and are left-aligned.
                    offset = labelOffset;
                    ca = ContentAlignment.MiddleRight;
                    break;
                case Placement.Right:
                    offset = -labelOffset;
                    ca = ContentAlignment.MiddleLeft;
                    break;
                default:
                    // A y axis drawn with any side other than Left or Right throws here.
                    throw new ArgumentException(MessageCatalog.GetString(122));
            }

            // With no labels, the label and unit text code is skipped, but the sprite is still
            // ended and the axis line drawn.
            if (labels.Count > 0)
            {
                Rectangle size1 = new Rectangle();

                int k = 0;
                foreach (AxisLabel label in labels)
                {
                    // Skipped labels still advance k, keeping the last-label check below aligned
                    // with the list.
                    if (label.Position().Y < yPos || label.Position().Y > yPos2)
                    {
                        k++;
                        continue;
                    }

                    string cts = label.Text();
                    size1 = sprite.MeasureString(font, cts, ca);
                    // Label x is the text column moved by the offset; its y comes from the label's
                    // mapped position.
                    size1.X = size1.X + (textScreenPosition - offset);
                    size1.Y = size1.Y + (int)label.Position().Y;

                    sprite.DrawText(font,
                        cts,
                        ca, 
                        size1, 
                        Color.Black);

                    k++;
                    // Unit text is drawn only after the last label in the list, and only when that
                    // label was inside the visible span.
                    if (labels.Count <= k)
                    {
                        if (unitTextPlacement == UnitTextPlacement.OutsideCoordinate)
                        {
                            size1 = sprite.MeasureString(font, unitsText, ca);

                            size1.X = size1.X + (textScreenPosition - offset);
                            // Outside placement puts the unit text above the top end of the axis,
                            // in the label column.
                            size1.Y = size1.Y + (yPos - size1.Height);

                            sprite.DrawText(font,
                                unitsText,
                                ContentAlignment.TopLeft,
                                size1, 
                                Color.Black);

                            unitTextLocation = size1;
                        }
                        else if (unitTextPlacement == UnitTextPlacement.WithinCoordinate)
                        {
                            size1 = sprite.MeasureString(font, unitsText, ca);

                            switch (this.UnitTextCorner)
                            {
                                case UnitTextCorner.BottomLeft:
                                    // Each corner case starts from the label column and moves by
                                    // the text width and labelOffset plus a few pixels, then sets
                                    // the row from the top end (yPos) or bottom end (yPos2).
                                    size1.X = size1.X + textScreenPosition - offset + size1.Width + labelOffset + 6;
                                    size1.Y = size1.Y + (yPos2 - size1.Height + 4);
                                    break;
                                case UnitTextCorner.TopLeft:

                                    size1.X = size1.X + textScreenPosition - offset + size1.Width + labelOffset + 7;
                                    size1.Y = size1.Y + (yPos + size1.Height - 5);
                                    break;
                                case UnitTextCorner.TopRight:
                                    size1.X = size1.X + textScreenPosition - offset - size1.Width - labelOffset - 6;
                                    size1.Y = size1.Y + (yPos + size1.Height - 5);
                                    break;
                                default:
                                    // The default corner puts the unit text on the plot side of
                                    // the axis: right of the column for a left axis, left of it
                                    // for a right axis.
                                    if (GetEffectivePlacement() == Placement.Left)
                                    {
                                        size1.X = size1.X + textScreenPosition - offset + size1.Width + labelOffset +
                                                  unitTextMargin;
                                    }
                                    else
                                    {
                                        size1.X = size1.X + textScreenPosition - offset - size1.Width - labelOffset;
                                    }

                                    size1.Y = size1.Y + (yPos + size1.Height);
                                    break;
                            }

                            sprite.DrawText(font,
                                unitsText,
                                ContentAlignment.BottomRight,
                                size1, 
                                Color.Black);
                            
                            unitTextLocation = size1;
                        }
                    }
                }
            }

            sprite.EndSprite();

            // The vertical axis line runs at the axis column from the top pixel to the bottom
            // pixel.
            axisLinePoints[0].X = axisLinePoints[1].X = axisScreenPosition;

            axisLinePoints[0].Y = yPos;
            axisLinePoints[1].Y = yPos2;

            sprite.DrawLine(axisLine,
                axisLinePoints,
                Color.Black,
                LineStyle.Continuous);
        }
        #endregion Internal Methods

        /// <summary>
        /// <para>
        /// Screen positions of the X axis labels.
        /// </para>
        /// </summary>
        public System.Collections.Generic.IList<int> TicXScreenPositions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A new list is built on each call. It is empty for a vertical axis and holds one
                // screen x per label otherwise.
                System.Collections.Generic.IList<int> ticPositions = new System.Collections.Generic.List<int>();
                if (isXAxis)
                {
                    foreach (AxisLabel label in labels)
                    {
                        ticPositions.Add(label.GetX());
                    }
                }

                return ticPositions;
            }
        }

        /// <summary>
        /// <para>
        /// Values of the X axis labels.
        /// </para>
        /// </summary>
        public System.Collections.Generic.IList<double> TicXPositions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A new list is built on each call, empty for a vertical axis, with one value per
                // label otherwise.
                System.Collections.Generic.IList<double> positions = new System.Collections.Generic.List<double>();
                if (isXAxis)
                {
                    foreach (AxisLabel label in labels)
                    {
                        positions.Add(label.GetValue());
                    }
                }

                return positions;
            }
        }

        /// <summary>
        /// <para>
        /// Test the text labels for clipping (overlapping), and add additional shifted vertical dimensions as need.
        /// </para>
        /// </summary>
        /// <remarks>
        /// NOTE: This only applies to the X axes.
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComputeLabelStagger()
        {
            // With padding off or fewer than two labels, the method returns before the offsets
            // array is rebuilt.
            if (!UsePadding)
            {
                return;
            }

            if (labels.Count < 2)
            {
                return;
            }

            labelStaggerOffsets = new int[labels.Count];

            // Set offsets to 0
            int i;
            for (i = 0; i < labelStaggerOffsets.Length; i++)
            {
                labelStaggerOffsets[i] = 0;
            }

            // Vertical axes get zeroed offsets and no stagger margin.
            if (!isXAxis)
            {
                labelStagger = 0;

                return;
            }

            bool isOverlapping = false;
            int index = 0;

            int size;
            int size2;
            int pos;
            int pos2;
            for (i = 0; i < labels.Count - 1; i++)
            {
                // Returns at the first label whose x is 0 or negative, leaving every offset at 0.
                if (labels[i].Position().X <= 0)
                {
                    return;
                }

                Rectangle label = labels[i].Bounds();

                size = label.Width;
                size2 = labels[i + 1].Bounds().Width;
                pos = (int)labels[i].Position().X;
                pos2 = (int)labels[i + 1].Position().X;

                // Labels are centred on their position, so overlap means the right half of one
                // reaches past the left half of the next. For pos 100 with width 40 and pos2 130
                // with width 30, 120 > 115 counts as overlap.
                if (pos + size / 2 > pos2 - size2 / 2)
                {
                    isOverlapping = true;
                    index = i;

                    // Only the first overlapping pair is looked for; that one finding turns on a
                    // 12-pixel stagger margin.
                    labelStagger = 12;
                    break;
                }
            }

            if (!isOverlapping)
            {
                return;
            }

            bool altShift = true;
            // From the label after the first overlap, every other label is pushed down 12 pixels:
            // index + 1, index + 3 and so on. Labels before the overlap keep offset 0.
            for (i = index + 1; i < labelStaggerOffsets.Length; i++)
            {
                if (altShift)
                {
                    altShift = false;
                    labelStaggerOffsets[i] = 12;
                }
                else
                {
                    altShift = true;
                }
            }
        }

        #region Nonpublic Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double GetRangeRatio(double extent)
        {
            // A zero extent returns 0 instead of dividing by zero.
            if (extent == 0)
            {
                return 0;
            }

            double range;
            if (logarithmic)
            {
                // On a log axis the range counts decades: min 10 and max 1000 give 2. Abs keeps
                // the result positive if Min and Max are swapped.
                range = global::System.Math.Abs(global::System.Math.Log10(maximum / minimum));
            }
            else
            {
                range = global::System.Math.Abs(maximum - minimum);
            }

            // Axis units per unit of extent. A linear 0..100 axis over an extent of 400 gives
            // 0.25; the log example above over 400 gives 0.005.
            return (range / extent);
        }

        #endregion Nonpublic Methods
    }
}
