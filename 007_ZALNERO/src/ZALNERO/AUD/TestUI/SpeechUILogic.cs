/*
 * Draws one speech-audiometry test on a chart: a symbol bitmap for each point whose intensity lies
 * in the X-axis range, line curves joining consecutive responded points, and a draggable text
 * label on the segment whose score crosses 50. RebuildGraph drives the whole redraw: it clears and
 * re-adds the markers, then the lines, and only then labels a line. FindLineCurve matches a
 * segment to a drawn curve by list index, so SegmentReferencesList and m_LineCurveList must be
 * filled in the same order. Dragging the label stores its position in the speech data and raises
 * markerMoved.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using ZALNERO.AUD.AUDCommon;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using AudiogramSuiteAndModuleInterface = ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZenveNo.MelleFen.AuditoryElements;
using ZenveNo.ModuleManager;
using ZALNERO.AUD.AUDData;
using ZALNERO.AUD.AUDData.ThresholdInformation;
using ZenveNo.SymbolEditor;
using ZenveNo.SymbolEditor.Data;
using Cyrotia;
using ZALNERO.AUD.TestUILogic;

namespace ZALNERO.AUD.TestUI
{
	public class SpeechUILogic
	{
		/// <summary>
		/// Raised on mouse-up after a label drag, with the speech data whose LabelCoordinates now
		/// hold the new position.
		/// </summary>
		public event MyMarkerMovedDelegate markerMoved;

		#region properties
		public bool AsColored { get { return asColored; } }
		/// <summary>
		/// Read only inside RebuildGraph, so a change shows on the next rebuild.
		/// </summary>
		public bool ShowSRTMarker
		{
			get { return m_ShowSRTMarker; }
			set { m_ShowSRTMarker = value; }
		}
		#endregion

		#region Fields
		/// <summary>
		/// Static and lazily set by the first constructor call, so every instance in the process
		/// shares one result of the file-existence check.
		/// </summary>
		private static bool? IsPrintData;
		private static bool? IsNarrationProfile;

		/// <summary>
		/// These lists own what this class added to the chart, so the Clear methods remove exactly
		/// those items and nothing else.
		/// </summary>
		private List<BitmapMarker> m_SpeechBitmapMarkerList = new List<BitmapMarker>();
		private List<LineCurve> m_LineCurveList = new List<LineCurve>();
		/// <summary>
		/// Parallel to m_LineCurveList: entry i holds the X endpoints of curve i and is what
		/// FindLineCurve searches.
		/// </summary>
		private List<CurveSegment> SegmentReferencesList = new List<CurveSegment>();

		Chart c;

		CoordinateSystem coord;
		ZenveNo.UI.ToolTip m_toolTip = new ZenveNo.UI.ToolTip();

		private bool m_Highlight = true;

		/// <summary>
		/// Int32.MinValue marks the reference as unset; RebuildGraph then hides the SRT label
		/// instead of printing an offset.
		/// </summary>
		private double m_BottomSegmentListText = Int32.MinValue;
		private double m_TopSegmentListText = Int32.MinValue;

		private bool m_ShowSRTMarker = false;
		protected bool asColored = false;

		private SymbolManager m_SymbolManager = SymbolManager.Instance;
		#endregion

        SpeechData speechData;
        /// <summary>
        /// Setting Highlight here only stores the flag, because no line curves exist yet.
        /// </summary>
        public SpeechUILogic(SpeechData speechData, CoordinateSystem coord, Chart c, bool ShowSRTMarker, bool AsColored)
		{
            this.speechData = speechData;
			this.coord = coord;

			m_toolTip.Active = true;
			m_toolTip.IsBalloon = false;
			this.c = c;
			asColored = AsColored;
			Highlight = true;
            m_ShowSRTMarker = ShowSRTMarker;

			// If the check throws, the flag becomes false, so a failed file lookup counts as no
			// print data.
			if (!IsPrintData.HasValue)
			{
				try
				{
                    if (System.IO.File.Exists(PathSingleton.Instance.Path + FormGlobals.gStrPrintFileName))
					{
						IsPrintData = true;
					}
					else
					{
						IsPrintData = false;
					}
				}
				catch
				{
					IsPrintData = false;
				}
			}

			if (!IsNarrationProfile.HasValue)
			{
				try
				{
                    if (System.IO.File.Exists(PathSingleton.Instance.Path + FormGlobals.gStrNarrationProfileFileName))
					{
						IsNarrationProfile = true;
					}
					else
					{
						IsNarrationProfile = false;
					}
				}
				catch
				{
					IsNarrationProfile = false;
				}
			}
		}


		#region Public Methods

		/// <summary>
		/// Used for every syllabic type other than Monosyllabic when the SRT label offset is
		/// computed.
		/// </summary>
		internal void SetNonSyllabicReference(double value)
		{
			m_BottomSegmentListText = value;
		}

		/// <summary>
		/// Used only when the syllabic type is Monosyllabic.
		/// </summary>
		internal void SetSyllabicReference(double value)
		{
			m_TopSegmentListText = value;
		}

		internal TestData GetTestData()
		{
			return speechData;
		}

		public void ClearAll()
		{
			ClearSpeechMarkers();
			ClearLines();
		}

		#region Access Methods
		/// <summary>
		/// Assigning a new coordinate system redraws everything at once, because marker positions
		/// and line endpoints depend on its axis range and screen mapping.
		/// </summary>
		public CoordinateSystem CurrentCoordinateSystem
		{
			set
			{
				coord = value;
				RebuildGraph();
			}
			get
			{
				return coord;
			}
		}

	    /// <summary>
	    /// Sets the width of every line curve to 3 when on and 1 when off. Because RebuildGraph
	    /// always ends by setting it to true, the symbol thickness given in AddLines is overwritten
	    /// on each rebuild.
	    /// </summary>
	    public bool Highlight
	    {
            get { return m_Highlight; }
            set { m_Highlight = value;
                if (m_Highlight)
				{
					foreach (LineCurve lc in m_LineCurveList)
					{
						lc.LineWidth = 3;
						lc.DataChanged();
					}
				}
				else
				{
					foreach (LineCurve lc in m_LineCurveList)
					{
						lc.LineWidth = 1;
						lc.DataChanged();
					}
				}
            }
	    }
	    #endregion


		#endregion

		#region Methods

		
		/// <summary>
		/// Returns early for a narration profile with the Default measurement type and for SSI; in
		/// those cases earlier markers and lines stay on the chart unchanged.
		/// </summary>
		internal void RebuildGraph()
		{
            if (IsNarrationProfile == true && speechData.Measurementtype == AudiogramSuiteAndModuleInterface.SpeechMeasurementTypes.Default)
			{
				return;
			}

            if (speechData.Measurementtype == AudiogramSuiteAndModuleInterface.SpeechMeasurementTypes.SSI)
			{
				return;
			}
			#region PrepRecalc
			// Markers come first, and lines are rebuilt before the 50% search because
			// FindLineCurve looks through the curves that CheckSegmentListForLineDrawingFromDB has
			// just created.
			ClearSpeechMarkers();
			AddSpeechMarkers();

            c.UpdateUi();
			
			ClearLines();
			CheckSegmentListForLineDrawingFromDB();
			#endregion

			#region Regular calculation part
			// regular calculation part
			double Lsegment50 = Double.MinValue;
			// Double.MinValue in Lsegment50 means no crossing was found, and the label step is
			// skipped.
			XYPoint seg50pt1 = default(XYPoint);
			XYPoint seg50pt2 = default(XYPoint);

            // With fewer than two points there is no segment to search. Each ToList call below
            // builds a new list from the curve.
            if (speechData.Curve.Count() > 1)
            {
                for (int i = 0; i < speechData.Curve.Count(); i++)
                {
                    if (i + 1 == speechData.Curve.Count())
                        break;

                    // Only a pair in which both points have Threshold status can supply the 50%
                    // crossing. The first such pair that brackets 50, rising or falling, wins, and
                    // a score of exactly 50 counts as bracketing.
                    if (speechData.Curve.ToList()[i].Status == AudiogramSuiteAndModuleInterface.ThresholdStatus.Threshold && speechData.Curve.ToList()[i + 1].Status == AudiogramSuiteAndModuleInterface.ThresholdStatus.Threshold)
                    {
                        if (speechData.Curve.ToList()[i].Score <= 50 && speechData.Curve.ToList()[i + 1].Score >= 50)
                        {
                            seg50pt1 = new XYPoint(speechData.Curve.ToList()[i].Intensity, speechData.Curve.ToList()[i].Score);
                            seg50pt2 = new XYPoint(speechData.Curve.ToList()[i + 1].Intensity, speechData.Curve.ToList()[i + 1].Score);

                            // Interpolation.Linear receives 50, the two scores and the two
                            // intensities; the result is used as an X (intensity) position below.
                            Lsegment50 = Interpolation.Linear(50, speechData.Curve.ToList()[i].Score, speechData.Curve.ToList()[i + 1].Score, speechData.Curve.ToList()[i].Intensity,
                                speechData.Curve.ToList()[i + 1].Intensity);
                            break;
                        }
                        else if (speechData.Curve.ToList()[i].Score >= 50 && speechData.Curve.ToList()[i + 1].Score <= 50)
                        {
                            seg50pt1 = new XYPoint(speechData.Curve.ToList()[i].Intensity, speechData.Curve.ToList()[i].Score);
                            seg50pt2 = new XYPoint(speechData.Curve.ToList()[i + 1].Intensity, speechData.Curve.ToList()[i + 1].Score);

                            Lsegment50 = Interpolation.Linear(50, speechData.Curve.ToList()[i].Score, speechData.Curve.ToList()[i + 1].Score, speechData.Curve.ToList()[i].Intensity,
                                speechData.Curve.ToList()[i + 1].Intensity);
                            break;
                        }
                    }
                }


                if (Lsegment50 != Double.MinValue
                    && speechData.SyllabicType != AudiogramSuiteAndModuleInterface.Syllabic.Default)
                {
                    // If no drawn curve has these exact X endpoints, the label is skipped, but
                    // Highlight is still reset as it is at the normal end.
                    LineCurve thelinecurve = FindLineCurve(seg50pt1, seg50pt2);
                    if (thelinecurve == null)
                    {
                        Highlight = true;
                        return;
                    }
                    // The label follows ShowSRTMarker unless the chosen reference is unset, which
                    // hides it regardless.
                    thelinecurve.TextMarkerVisible = m_ShowSRTMarker;
                    if (speechData.SyllabicType == AudiogramSuiteAndModuleInterface.Syllabic.Monosyllabic)
                    {
                        if (m_TopSegmentListText == Int32.MinValue)
                        {
                            thelinecurve.TextMarkerVisible = false;
                        }
                        else
                        {
                            // The cast truncates toward zero: with Lsegment50 = 45.7 and a
                            // reference of 20, the label reads textSRTLabel + "25)".
                            thelinecurve.CurveTextMarker.Text = Resource.textSRTLabel + (Int32)(Lsegment50 - m_TopSegmentListText) + ")";
                        }
                        
                    }
                    else
                    {
                        if (m_BottomSegmentListText == Int32.MinValue)
                        {
                            thelinecurve.TextMarkerVisible = false;
                        }
                        else
                        {
                            thelinecurve.CurveTextMarker.Text = Resource.textSRTLabel + (Int32)(Lsegment50 - m_BottomSegmentListText) + ")";
                        }
                    }


                    thelinecurve.CurveTextMarker.TextAlignment = ContentAlignment.MiddleCenter;
                    thelinecurve.CurveTextMarker.TextBoxStyle = TextBoxStyle.NoLine;
                    thelinecurve.CurveTextMarker.AutoMarkerStartPosition = false;
                    thelinecurve.CurveTextMarker.AutoMarkerPosition = false;


                    // Stored coordinates set by an earlier drag take priority; otherwise the label
                    // goes 5 units left of the crossing at Y 55, e.g. X 40 for a crossing at 45.
                    if (speechData.LabelCoordinates.X != Double.MinValue && speechData.LabelCoordinates.X != Double.MinValue)
                    {
                        thelinecurve.CurveTextMarker.Position = speechData.LabelCoordinates;
                    }
                    else
                    {
                        thelinecurve.CurveTextMarker.Position = new XYPoint(Lsegment50 - 5, 55);
                    }
                    thelinecurve.CurveTextMarker.XPositionMoveable = true;
                    thelinecurve.CurveTextMarker.YPositionMoveable = true;
                    // These handlers are removed in ClearLines before the curve is dropped, so
                    // repeated rebuilds do not stack handlers on curves that are still alive.
                    thelinecurve.CurveTextMarker.MouseDown += new MarkerMouseDown(CurveTextMarkerMouseDown);
                    thelinecurve.CurveTextMarker.MouseUp += new MarkerMouseUp(CurveTextMarkerMouseUp);

                    thelinecurve.DataChanged();
                }
            }
			#endregion

			Highlight = true;
		}

		/// <summary>
		/// Releasing the lock first stops the chart from moving the marker after the button is up;
		/// the final position is then saved.
		/// </summary>
		void CurveTextMarkerMouseUp(object o, System.Windows.Forms.MouseEventArgs mea)
		{
		    c.UpdateUi();

		    c.LockMarkerToMouse = null;
			if (o is CurveTextMarker)
			{
				speechData.LabelCoordinates = ((CurveTextMarker)o).Position;
		        if (markerMoved != null)
		            markerMoved(speechData);
			}
		}

		/// <summary>
		/// Locks the clicked text marker to the mouse on the chart; the matching mouse-up handler
		/// releases it.
		/// </summary>
		void CurveTextMarkerMouseDown(object o, System.Windows.Forms.MouseEventArgs mea)
		{
			Trace.WriteLine("X: " + ((CurveTextMarker)o).XPositionMoveable);
			Trace.WriteLine("Y: " + ((CurveTextMarker)o).YPositionMoveable);
			c.LockMarkerToMouse = (CurveTextMarker)o;
		}


		/// <summary>
		/// Compares X values only, with exact equality, so a segment matches only when
		/// PrepareLineDrawingFromDB recorded the same intensities. The index guard keeps the lookup
		/// from going past the curve list.
		/// </summary>
		private LineCurve FindLineCurve(XYPoint seg50pt1, XYPoint seg50pt2)
		{
			for (int i = 0; i < SegmentReferencesList.Count; i++)
			{
				if (i < m_LineCurveList.Count && SegmentReferencesList[i].endpoints[0].X == seg50pt1.X && SegmentReferencesList[i].endpoints[1].X == seg50pt2.X)
				{
					return m_LineCurveList[i];
				}
			}

			return null;
		}

		/// <summary>
		/// Each Line holds screen coordinates, which FromScreen turns back into chart values. Every
		/// curve uses the style of the one symbol it is given and is gray unless AsColored.
		/// </summary>
		private void AddLines(IEnumerable<Line> lineArray, IASymbol theSymbol)
		{
			foreach (Line line in lineArray)
			{
				XYPoint startPoint = coord.FromScreen(line.MoveTo.GetCPoint());
				XYPoint endPoint = coord.FromScreen(line.LineTo.GetCPoint());

				LineCurve LcTemp = c.NewCurve<LineCurve>();
				List<XYPoint> linePointArray = new List<XYPoint>();
				linePointArray.Add(startPoint);
				linePointArray.Add(endPoint);
				LcTemp.Color = AsColored ? theSymbol.LineColor : Color.Gray;
				LcTemp.LineStyle = GetLineStyle(theSymbol.LineType);
				LcTemp.LineWidth = theSymbol.LineThickness;
				LcTemp.CoordinateSystem = coord;
				LcTemp.DataList = linePointArray;
				m_LineCurveList.Add(LcTemp);
				c.AddCurve(LcTemp);
			}
		}

		/// <summary>
		/// Any line type not listed gets the same value as Solid.
		/// </summary>
		private static LineStyle GetLineStyle(AudiogramSuiteAndModuleInterface.LineTypes lineType)
		{
			switch (lineType)
			{
				case AudiogramSuiteAndModuleInterface.LineTypes.Solid:
                    return unchecked((LineStyle)0xFFFFFFFF);
				case AudiogramSuiteAndModuleInterface.LineTypes.Dashed:
					return (LineStyle)252645135;
				case AudiogramSuiteAndModuleInterface.LineTypes.Dotted:
					return (LineStyle)286331153;
				default:
                    return unchecked((LineStyle)0xFFFFFFFF);
			}
		}

		/// <summary>
		/// Stops at the first point above the X-axis maximum, so later points are not drawn even if
		/// they fall back into range. Points below the minimum are skipped.
		/// </summary>
		private void AddSpeechMarkers()
		{
            double Lanalogline;

            foreach (SpeechPoint pP in speechData.Curve)
			{
                Lanalogline = pP.Intensity;

                if (Lanalogline > coord.XAxis.Max)
                    break;
			
				if (Lanalogline>=coord.XAxis.Min)
				{
					if (ShouldDrawThresholdSymbol(pP))
					{
						ContentAlignment halign = ContentAlignment.MiddleCenter;
                        // For bone conduction outside print mode, the symbol is aligned to one
                        // side depending on the ear.
                        if (speechData.Conduction == AudiogramSuiteAndModuleInterface.ConductionTypes.BoneConduction)
						{
							if (IsPrintData.HasValue && !IsPrintData.Value)
							{
								halign = speechData.EarSide == EarSide.Left ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
							}
						}
                        // The two conditions exclude each other, so exactly one symbol is drawn
                        // per point: the masked one or the unmasked one. It is drawn in black
                        // unless AsColored.
                        if (pP.HasMaskedThreshold)
						{
							IASymbol theSymbol = m_SymbolManager.GetSymbol(new ThresholdInformation(speechData, pP, true));
                            Bitmap bmp = AsColored ? theSymbol.GetBitmap(SymbolManager.StandardSymbolPrintSize) : theSymbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, Color.Black);

							BitmapMarker bm = c.NewBitmapMarker(bmp, false, false, halign);
							bm.Position = new XYPoint(Lanalogline, pP.Score);
							bm.Bitmap = new Bitmap(bmp);
							bm.CoordinateSystem = coord;
							bm.TransParentColor = Color.White;
							m_SpeechBitmapMarkerList.Add(bm);
							c.AddMarker(bm);
						}

                        if (!pP.HasMaskedThreshold)
						{
							IASymbol theSymbol = m_SymbolManager.GetSymbol(new ThresholdInformation(speechData, pP, false));
							Bitmap bmp = AsColored ? theSymbol.GetBitmap(SymbolManager.StandardSymbolPrintSize) : theSymbol.GetBitmap(SymbolManager.StandardSymbolPrintSize, Color.Black);

							BitmapMarker bm = c.NewBitmapMarker(bmp, false, false, halign);
							bm.Position = new XYPoint(Lanalogline, pP.Score);
							bm.Bitmap = new Bitmap(bmp);
							bm.CoordinateSystem = coord;
							bm.TransParentColor = Color.White;
							m_SpeechBitmapMarkerList.Add(bm);
							c.AddMarker(bm);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns true, so every in-range point gets a symbol.
		/// </summary>
		private bool ShouldDrawThresholdSymbol(SpeechPoint pP)
		{
            return true;
		}

		private void ClearLines()
		{
			foreach (LineCurve l in m_LineCurveList)
			{
                // A new delegate over the same target and method compares equal, so this
                // unsubscribes the handler added in RebuildGraph.
                l.CurveTextMarker.MouseDown -= new MarkerMouseDown(CurveTextMarkerMouseDown);
                l.CurveTextMarker.MouseUp -= new MarkerMouseUp(CurveTextMarkerMouseUp);

				c.RemoveCurve(l);
			}
			m_LineCurveList.Clear();
			SegmentReferencesList.Clear();
		}

		private void ClearSpeechMarkers()
		{
			foreach (BitmapMarker bm in m_SpeechBitmapMarkerList)
			{
				c.RemoveMarker(bm);
			}
			m_SpeechBitmapMarkerList.Clear();
		}


		/// <summary>
		/// The first point's unmasked symbol decides whether any lines are drawn; a LineType of
		/// None suppresses all of them.
		/// </summary>
		private void CheckSegmentListForLineDrawingFromDB()
		{
            // Check that the count is more than 0
            if (speechData.Curve.Count() > 0)
			{
                IASymbol theSymbol = m_SymbolManager.GetSymbol(new ThresholdInformation(speechData, speechData.Curve.First(), false));

                if (theSymbol.LineType != AudiogramSuiteAndModuleInterface.LineTypes.None)
                {
                    LineCalculationArray lineArray = new LineCalculationArray();

				    PrepareLineDrawingFromDB(lineArray);
				    AddLines(lineArray, theSymbol);
                }
			}
		}

		/// <summary>
		/// Builds one Line entry per in-range point: MoveTo for the first point and after a break,
		/// LineTo when the point continues from the previous one. Intensity is kept in the
		/// Frequency field so it survives the screen conversion. It shares the axis cut-offs of
		/// AddSpeechMarkers.
		/// </summary>
		private void PrepareLineDrawingFromDB(LineCalculationArray linePtArray)
		{
			bool bFirstLine = true;
			Line line = new Line();

			SpeechPoint prevSegment = null;

			foreach (SpeechPoint segment in speechData.Curve)
			{
				double analogline = segment.Intensity;

				if (analogline > coord.XAxis.Max)
					break;

				if (analogline >= coord.XAxis.Min)
				{
					Point point = coord.ToScreen(new XYPoint(analogline, segment.Score));
					PointEx EXpoint = new PointEx(point, analogline);

					if (bFirstLine)
					{
						line.MoveTo = EXpoint;
						line.MoveTo.Frequency = analogline;
						bFirstLine = false;
					}
					else
					{
						// line drawn already from the last point.
						// the issue here is to see if we should start new line
						if (ShouldStartNewLineForSegmentSet(segment, prevSegment))
						{
							line.LineTo = EXpoint;
							line.LineTo.Frequency = analogline;
						}
						else // new line
						{
							line.MoveTo = EXpoint;
							line.MoveTo.Frequency = analogline;
						}
					}

					// prevSegment is set after the first point, so ShouldStartNewLineForSegmentSet
					// never sees null from this loop.
					prevSegment = segment;	// Set segment to the Prevsegment
					linePtArray.Add((Line)line.Clone());	// Add the line to the LineArray
					line.Reset();
				}
			}

			// Segment references are read after CreateToFromPoints, so they hold the endpoints
			// that call produced, and before Convert(10) runs.
			linePtArray.CreateToFromPoints();
			SegmentReferencesList.Clear();

			for (int i = 0; i < linePtArray.Count; i++)
			{
				CurveSegment refer = new CurveSegment();
				refer.endpoints[0].X = linePtArray[i].MoveTo.Frequency;
				refer.endpoints[1].X = linePtArray[i].LineTo.Frequency;
				SegmentReferencesList.Add(refer);
			}

			linePtArray.Convert(10);
		}

		/// <summary>
		/// Returns true (continue from the previous point) only when neither point has NoResponse
		/// status. The masked and unmasked branches apply the same test.
		/// </summary>
		private static bool ShouldStartNewLineForSegmentSet(SpeechPoint segment, SpeechPoint prevSegment)
		{
			// The entire point of the method is to determine wheather a new line should 
			// start or if continuation from the past point is needed.
			// First some assertions...
			if (prevSegment == null)
			{
				// A null previous point is treated as a caller error and throws.
				throw new Exception("Previous index has null object");
			}

            ThresholdStatus actualStatus = prevSegment.Status;

            if (segment.HasMaskedThreshold)
            {
                if (segment.Status != ThresholdStatus.NoResponse && actualStatus != ThresholdStatus.NoResponse)
                {
                    return true;
                }
            }
            else
            {
                if (segment.Status != ThresholdStatus.NoResponse && actualStatus != ThresholdStatus.NoResponse)
                {
                    return true;
                }
            }
		    
		    return false;
		}

		/// <summary>
		/// Holds the test and point attributes as read-only fields; a Default measurement type is
		/// reported as LNT.
		/// </summary>
		private class SpeechThresholdInfo : IThresholdInfo
		{
			private readonly TestType m_TestType;
			private readonly EarSide m_EarSide;
			private readonly ConductionTypes m_ConductionTypes;

            private readonly SpeechMeasurementTypes m_SpeechMeasurementType;
            private readonly SubMeasurementTypes m_SubMeasurementType;

            private readonly THCondidtion m_Condition;
			private readonly ThresholdStatus m_HeardStatus;
			private readonly bool m_IsMasked;

			public SpeechThresholdInfo(SpeechData theTestData, SpeechPoint thePoint, bool isMasked)
			{
				m_TestType = theTestData.TestType;
				m_EarSide = theTestData.EarSide;
				m_ConductionTypes = theTestData.Conduction;
				m_SpeechMeasurementType = theTestData.Measurementtype;
                if (m_SpeechMeasurementType == SpeechMeasurementTypes.Default)
                {
                    m_SpeechMeasurementType = SpeechMeasurementTypes.LNT;
                }

                m_SubMeasurementType = theTestData.SubMeasurementType;
                m_Condition = theTestData.THCondition;
				m_HeardStatus = thePoint.Status;
				m_IsMasked = isMasked;
			}

			public TestType TestType { get { return m_TestType; } }
			public EarSide EarSide { get { return m_EarSide; } }
			public ConductionTypes Conduction { get { return m_ConductionTypes; } }
			public SpeechMeasurementTypes SpeechMeasurementType { get { return m_SpeechMeasurementType; } }
			public SubMeasurementTypes SubMeasurementType { get { return m_SubMeasurementType; } }
			public THCondidtion IsAided { get { return m_Condition; } }
			public ThresholdStatus HeardStatus { get { return m_HeardStatus; } }
			public bool IsMasked { get { return m_IsMasked; } }
            /// <summary>
            /// Always reports false.
            /// </summary>
            public bool IsBSAMasked { get { return false; } }
		}

		/// <summary>
		/// Only the X values of both endpoints are set and compared.
		/// </summary>
		private class CurveSegment
		{
			public readonly XYPoint[] endpoints = new XYPoint[2];

			public CurveSegment()
			{
			}
		}

		#endregion
	}
}
