using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZALNERO.AUD.AUDData;
using ZALNERO.AUD.TestUI;
using ZenveNo.MelleFen;
using System.Drawing;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.SymbolEditor.Data;

namespace PlotItems
{
    /// <summary>
    /// Draws the S0, SPi and NPi thresholds at the fixed x positions 1, 6 and 11, joined by lines
    /// in the MLD symbol's style.
    /// </summary>
    internal class MldChartRenderer
    {

        #region Fields

        /// <summary>
        /// The chart on which the graphics need to be drawn
        /// </summary>
        private Chart _chart;
        
        /// <summary>
        /// A collection of markers that S0, SPi and NPi
        /// </summary>
        private readonly List<BitmapMarker> _markersForSpeech = new List<BitmapMarker>();

        /// <summary>
        /// A list of MLD Lines
        /// </summary>
        private readonly List<LineCurve> _linesForSpeech = new List<LineCurve>();

        /// <summary>
        /// The coordinate system in which to draw the graphics
        /// </summary>
        private CoordinateSystem _calculationCs;

        /// <summary>
        /// Holds the x span of each line from the last calculation; cleared and refilled on every
        /// call to CalcInThirdOctaves.
        /// </summary>
        private readonly List<LineSegment> _soundRegions;

        private SymbolManager _symbolManager;
        /// <summary>
        /// Holds the MLD Data
        /// </summary>
        private readonly MLDData _mldData;
        #endregion Fields

        #region Contructors

        public MldChartRenderer(MLDData tDat, CoordinateSystem cs, Chart chart)
        {
            // Takes the shared SymbolManager instance and does not create its own.
            _symbolManager = SymbolManager.Instance;

            _soundRegions = new List<LineSegment>();
            _mldData = tDat;
            _calculationCs = cs;
            _chart = chart;
        }

        #endregion Constructors

        #region Properties

        public Chart GetChart()
        {
            return _chart;
        }

        public void SetChart(Chart value)
        {
            _chart = value;
        }

        /// <summary>
        /// Removes the graphics and updates the chart
        /// </summary>
        public void Refresh()
        {
            ClearMarkers();
            ClearCurves();

            // Markers and curves are removed first so the redraw shows an empty chart.
            _chart.UpdateUi();
        }

        /// <summary>
        /// Gets the coordinate system used to draw the graphics
        /// </summary>
        public CoordinateSystem GetCoordinateSystem()
        {
            return _calculationCs;
        }

        /// <summary>
        /// Sets the coordinate system to be used to draw the graphics and redraws the graphics.
        /// </summary>
        public void SetCoordinateSystem(CoordinateSystem value)
        {
            _calculationCs = value;
            RebuildGraph();
        }

        /// <summary>
        /// Rebuilds the graphics
        /// </summary>
        internal void RebuildGraph()
        {
            ClearMarkers();
            // Double.MinValue marks a threshold that was not measured; such a threshold gets no
            // marker.
            if (_mldData.S0Threshold > Double.MinValue)
            {
                // The first argument is the x position: S0 at 1, SPi at 6, NPi at 11.
                AddSpeechMarker(1, _mldData.S0Threshold, _mldData);
            }
            if (_mldData.SPiThreshold > Double.MinValue)
            {
                AddSpeechMarker(6, _mldData.SPiThreshold, _mldData);
            }
            if(_mldData.NPiThreshold > Double.MinValue) 
            {
                AddSpeechMarker(11, _mldData.NPiThreshold, _mldData);
            }
            // Curves are cleared after the markers are rebuilt but before new lines are added, so
            // old lines never stay beside new ones.
            ClearCurves();
            AddSpeechLine();
            _chart.UpdateUi();
        }

        #endregion Properties

        #region utils


        /// <summary>
        /// Deletes the specch Lines
        /// </summary>
        public void ClearCurves()
        {
            foreach (LineCurve line in _linesForSpeech)
            {
                // Each curve must be removed from the chart before the list is cleared, or it
                // would stay drawn with no reference left to remove it.
                _chart.RemoveCurve(line);
            }

            _linesForSpeech.Clear();
        }



        /// <summary>
        /// Deletes the specch markers
        /// </summary>
        public void ClearMarkers()
        {
            foreach (BitmapMarker marker in _markersForSpeech)
            {
                _chart.RemoveMarker(marker);
            }

            _markersForSpeech.Clear();
        }
        #endregion utils




        #region Helper Methods

        /// <summary>
        /// Adds the speech marker
        /// </summary>
        /// <param name="intensity">The intensity</param>
        /// <param name="score">The score</param>
        /// <param name="Data">Data</param>
        private void AddSpeechMarker(double intensity, double score, TestData Data)
        {
            // The symbol is looked up from the MLD description, not from the Data argument, so
            // every marker gets the same bitmap.
            IASymbol iaSymbol = _symbolManager.GetSymbol(new ZALNERO.AUD.AUDData.ThresholdInformation.ThresholdInformation(new MLDData(true)));
            BitmapMarker marker = _chart.NewBitmapMarker(iaSymbol.GetBitmap(SymbolManager.StandardSymbolPrintSize), false, false,
                                                      ContentAlignment.MiddleCenter);

            marker.Position = new XYPoint(intensity, score);
            // Replaces the bitmap passed to NewBitmapMarker with a fresh one from the same symbol.
            marker.Bitmap = new Bitmap(iaSymbol.GetBitmap(SymbolManager.StandardSymbolPrintSize));
            marker.CoordinateSystem = _calculationCs;
            // White pixels of the bitmap are drawn transparent, so the symbol background does not
            // cover the grid.
            marker.TransParentColor = Color.White;
            _markersForSpeech.Add(marker);
            _chart.AddMarker(marker);
        }

        /// <summary>
        /// Adds the lines between the speech markers
        /// </summary>
        private void AddSpeechLine()
        {
            IASymbol iaSymbol = _symbolManager.GetSymbol(new ZALNERO.AUD.AUDData.ThresholdInformation.ThresholdInformation(new MLDData(true)));
            var thirdOctaveBufferLines = new LineCalculationArray();
            CalcInThirdOctaves(thirdOctaveBufferLines);
            CreateCurves(thirdOctaveBufferLines, iaSymbol);
        }

        #endregion Helper Methods

        #region Drawing Methods


 
        internal ZALNERO.AUD.AUDData.TestData GetTestData()
        {
            return _mldData;
        }


      
        private void CreateCurves(IEnumerable<Line> lineArray, IASymbol iaSymbol)
        {
            foreach (Line line in lineArray)
            {
                // Line points are in screen coordinates and are turned back into data coordinates,
                // so the curve follows the coordinate system when the chart is redrawn.
                XYPoint dataListFrom = _calculationCs.FromScreen(line.MoveTo.GetCPoint());
                XYPoint dataListTo = _calculationCs.FromScreen(line.LineTo.GetCPoint());

                LineCurve lineC = _chart.NewCurve<LineCurve>();

                var dataList = new List<XYPoint>();
                dataList.Add(dataListFrom);
                dataList.Add(dataListTo);

                // Read-only data is drawn in gray in place of the symbol's line colour.
                lineC.Color = _mldData.ReadOnly ? Color.Gray : iaSymbol.LineColor;
                lineC.LineStyle = GetChartLineType(iaSymbol.LineType);
                lineC.LineWidth = iaSymbol.LineThickness;
                lineC.CoordinateSystem = _calculationCs;
                lineC.DataList = dataList;
                _linesForSpeech.Add(lineC);
                _chart.AddCurve(lineC);
            }
 
        }
        private static LineStyle GetChartLineType(ZenveNo.AudiogramSuiteAndModuleInterface.LineTypes lineType)
        {
            switch (lineType)
            {
               
                case LineTypes.Solid:
                    return LineStyle.Solid;
                case LineTypes.Dotted:
                    return LineStyle.Dotted;
                case LineTypes.Dashed:
                    return LineStyle.LongDash;
                // None has no own style and falls back to solid, as do unknown values.
                case LineTypes.None:
                default:
                    return LineStyle.Solid;
            }
        }

        /// <summary>
        /// Calculates the line points between the S0, SPi and NPi thresholds
        /// </summary>
        /// <param name="lineCalculationArray">The line array which gets populated with the calculated lines in this method</param>
        private void CalcInThirdOctaves( LineCalculationArray lineCalculationArray)
        {
            bool firstTime = true;
            var line = new Line();
            SpeechPoint prevSp = null;

            // Without SPi no lines are drawn at all, even when S0 and NPi both exist.
            if (_mldData.SPiThreshold == Double.MinValue) { return; }
            var speechPointList = new List<SpeechPoint>();
            // Thresholds are truncated to int for the line points, so a line can end off centre
            // from its marker; for example 12.7 is drawn at 12.
            if(_mldData.S0Threshold != Double.MinValue) {speechPointList.Add(new SpeechPoint(1, double.MinValue, (int)_mldData.S0Threshold, int.MinValue, ThresholdStatus.Threshold));}
            if(_mldData.SPiThreshold != Double.MinValue) {speechPointList.Add(new SpeechPoint(6, double.MinValue, (int)_mldData.SPiThreshold, int.MinValue, ThresholdStatus.Threshold));}
            if(_mldData.NPiThreshold != Double.MinValue) {speechPointList.Add(new SpeechPoint(11, double.MinValue, (int)_mldData.NPiThreshold, int.MinValue, ThresholdStatus.Threshold));}

            foreach (var sp in speechPointList)
            {
                double x = sp.Intensity;

                // The point lies beyond the end of the axis
                if (x > _calculationCs.XAxis.Max)
                {
                    break;
                }

                // The point lies before the start of the axis
                else if (x < _calculationCs.XAxis.Min)
                {
                    continue;
                }

                var pt = _calculationCs.ToScreen(new XYPoint(x, sp.Score));
                var p = new PointEx(pt, x);
     
                // The first visible point only begins a line; a line needs a second point to get
                // an end.
                if (firstTime)
                {
                    line.MoveTo = p;
                    line.MoveTo.Frequency = x;
                    firstTime = false;
                }
                else
                {
                    // With a drawable previous point this point ends the line; otherwise drawing
                    // restarts from this point.
                    if (shouldCalculateLine(sp, prevSp))
                    {
                        line.LineTo = p;
                        line.LineTo.Frequency = x;
                    }
                    else
                    {
                        line.MoveTo = p;
                        line.MoveTo.Frequency = x;
                    }
                }

                prevSp = sp;
                // Each pass adds a clone because line is reset and reused on the next pass.
                lineCalculationArray.Add((Line)line.Clone());
                line.Reset();

 
            }
            // CreateToFromPoints is called before the x spans are read, as the spans use the
            // MoveTo and LineTo frequencies it fills in.
            lineCalculationArray.CreateToFromPoints();
      
            _soundRegions.Clear();
            for(int temporalCounter =0; temporalCounter <lineCalculationArray.Count;++temporalCounter) {
                var soundRegionLine = new LineSegment();                
                soundRegionLine.points[0].X = lineCalculationArray[temporalCounter].MoveTo.Frequency;
                soundRegionLine.points[1].X = lineCalculationArray[temporalCounter].LineTo.Frequency;
                _soundRegions.Add(soundRegionLine);
                
            }


            // Convert runs only after the x spans are recorded.
            lineCalculationArray.Convert(10);

         
        }
        /// <summary>
        /// Should you calculate the the line connection both the paramters. Used to decide if you need to join the data points or need to lift the pencil to start a new line
        /// </summary>
        /// <param name="spLast">The current point under consideration</param>
        /// <param name="prevSp">Previous point from which you need to know if your should draw a new line</param>
        /// <returns></returns>
        private static bool shouldCalculateLine(SpeechPoint spLast, SpeechPoint prevSp)
        {
            // Only called after the first point, so prevSp is set; null here is a calling error.
            if (prevSp == null) throw new Exception("Programming Error: previous speech point is null and you checking the status");
            var prevStatus = prevSp.Status;
            // Both branches apply the same test, so the masked flag has no effect: the points are
            // joined only when neither is NoResponse.
            if (spLast.HasMaskedThreshold)
            {
                if (spLast.Status != ThresholdStatus.NoResponse && prevStatus != ThresholdStatus.NoResponse)
                    return true;
            }
            else if (spLast.Status != ThresholdStatus.NoResponse && prevStatus != ThresholdStatus.NoResponse)
                return true;
            return false;
        }
        #endregion Drawing Methods
        private class LineSegment
        {
            public readonly XYPoint[] points;
            /// <summary>
            /// A class to maintain the start and end points of a line
            /// </summary>
            public LineSegment()
            {
                points = new XYPoint[2];
            }
        }
    }
}
