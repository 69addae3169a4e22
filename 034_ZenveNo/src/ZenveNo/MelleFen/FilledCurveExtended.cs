using System;
using Microsoft.DirectX;
using System.Drawing;
using System.Collections.Generic;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZenveNo.MelleFen
{
	/// <summary>
	/// Draws the band between the first and the last data list as shading or as vertical,
	/// horizontal or tilted bars, then draws every data list as a line on top. UpdateUi rebuilds
	/// the band only when the data, the Y axis minimum, the chart size or the client rectangle
	/// changed since the last call, or the fill type was set.
	/// </summary>
	public class FilledCurveExtended : Curve
	{
		#region Constant data

		private const int FillAlphaValue = 60;
		private const int LineAlphaValue = 255;

		#endregion Constant data

		#region Constructor

		/// <summary>
		/// The constructor just constructs, it doesn't do anything, since we don't
		/// have an idea about the data points to use.
		/// </summary>
		/// <param name="chart">The parent chart that owns this curve.</param>
		internal FilledCurveExtended(Chart chart)
			: base(chart, CurveType.FilledExtended)
		{
			UpperPolyline = new Vector2[0];
			LowerPolyline = new Vector2[0];
			_needsToReinit = true;
			tiltedBarDataList = new Vector3[0][];
			centerPoint = new XYPoint(0, 0);
			lastClientRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.lineWidth = 0.5f;
			this.barWidth = 0.25f;
			this.offset = 5f;
			this.distance = 10f;
			this.tiltedSlope = 1f;

			this.dataLock = new object();

			this.UpdateParent(chart);
			chart.Resize += chart_Resize;
		}

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void chart_Resize(object sender, EventArgs e)
		{
			// Read and cleared by UpdateUi to force a rebuild after a resize.
			this.hasResized = true;
		}

		#region Property

		/// <summary>
		/// The color of the curve.
		/// </summary>
		public override Color Color
		{
			get { return this.color; }
			set {
				if (this.color == value) {
					return;
				}

				this.color = value;
				if (this.shadedCurve != null)
					this.shadedCurve.Color = Color.FromArgb(FillAlphaValue, value);
				if (this.linePolylines != null)
					foreach (LineCurve lineMesh in this.linePolylines)
						lineMesh.color = value;
				this.uiChanged = true;
			}
		}

		/// <summary>
		/// For changes in the bar width.
		/// </summary>
		public float BarWidth
		{
			get { return this.barWidth; }
			set { this.barWidth = value; }
		}

		/// <summary>
		/// For changes in the offset of the first bar.
		/// </summary>
		public float Offset
		{
			get { return this.offset; }
			set { this.offset = value; }
		}

		/// <summary>
		/// For changes in the distance between bars.
		/// </summary>
		public float Distance
		{
			get { return this.distance; }
			set { this.distance = value; }
		}

		/// <summary>
		/// For changes in the kind of rectangle (to fill).
		/// </summary>
		public FillType Fill
		{
			set { this.filltype = value; this._needsToReinit = true; this.uiChanged = true; }
		}

		/// <summary>
		/// For changes in the line width of the polylines.
		/// </summary>
		public float LineWidth
		{
			get { return this.lineWidth; }
			set {
				this.lineWidth = value;
				if (this.linePolylines != null)
					foreach (LineCurve lineMesh in this.linePolylines)
						lineMesh.LineWidth = lineWidth;
			}
		}

		/// <summary>
		/// For changes in the slope of a tilted bar.
		/// </summary>
		public float TiltedSlope
		{
			get { return this.tiltedSlope; }
			set { this.tiltedSlope = value; }
		}

		/// <summary>
		/// For changes in the coordinate system of the rectangle and its polylines.
		/// </summary>
		public override CoordinateSystem CoordinateSystem
		{
			get { return this.coordinateSystem; }
			set {
				this.coordinateSystem = value;
				if (this.shadedCurve != null)
					this.shadedCurve.coordinateSystem = value;
				if (this.linePolylines != null)
					foreach (var polyLine in this.linePolylines)
						if (polyLine != null)
							polyLine.CoordinateSystem = value;
			}
		}

		/// <summary>
		/// Initializes the polylines with appropriate data.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Initialize(int nbCurves, CoordinateSystem cs, IList<XYPoint>[] datalists)
		{
			lock (this.dataLock) {
				// The cast needs the argument to really be an array of List<XYPoint>; any other
				// IList array throws InvalidCastException.
				this.LineCurveData = (List<XYPoint>[])datalists;
				linePolylines = new LineCurve[nbCurves];
				// nbCurves must not exceed the number of data lists, because each line curve takes
				// the list at its own index.
				for (int i = 0; i < nbCurves; i++) {
					LineCurve polyLine = new LineCurve(parent);
					AddDisposable(polyLine);

					polyLine.DataList = lineCurveData[i];
					polyLine.LineWidth = this.lineWidth;
					linePolylines[i] = polyLine;
				}
				shadedCurve = new FilledCurve(parent);
				AddDisposable(shadedCurve);
				// Shading needs at least two lists. The first one is the lower bound and the last
				// one is the upper bound.
				if (lineCurveData.Length >= 2) {
					shadedCurve.DataList = lineCurveData[0];
					shadedCurve.DataList2 = lineCurveData[lineCurveData.Length - 1];
				}


				// Assigned through the property so that the shaded curve and every line curve
				// receive the same coordinate system.
				this.CoordinateSystem = cs;
				uiChanged = true;
			}
		}

		/// <summary>
		/// Sets the lineCurveData.
		/// </summary>
		public System.Collections.Generic.List<XYPoint>[] LineCurveData
		{
			// Reading the data also marks the UI as changed.
			get { this.uiChanged = true; return lineCurveData; }
			set { lock (this.dataLock) {
					this.lineCurveData = value;
					if (this.linePolylines != null && value != null) {
						for (int i = 0; i < this.linePolylines.Length; i++) {
							// Assumes there are at least as many data lists as line curves.
							this.linePolylines[i].dataList = this.lineCurveData[i];
						}
					}
					this._needsToReinit = true; this.uiChanged = true;
				} }
		}

		#endregion Property

		#endregion

		#region Code to update graph, mesh or bars

		///
		/// This is the actual method that is invoked when updating/constructing and
		/// typically reacts on changes in:
		///  1) color
		///  2) coordinate system
		///  3) XYPoint data
		///  
		///  Additionally, the exact type to construct is based on the current fill value, so
		///  when the fill type changes, this method has to take care automatically.
		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override void UpdateUi(Graphics2.DrawingStrategy drawingStrategy)
		{
			bool dataChanged;
			lock (this.dataLock) {
				// With no lists, or an empty first or last list, there is nothing to bound, so
				// nothing is rebuilt.
				if (this.lineCurveData == null 
					|| this.lineCurveData.Length == 0 
					|| this.lineCurveData[0].Count == 0 
					|| this.lineCurveData[this.LineCurveData.Length - 1].Count == 0) {
					return;
				}

				// Both bounding lists must start at the same X (within 0.001). Otherwise the band
				// is not rebuilt, and the previous geometry and the line meshes are left as they
				// were.
				if (Math.Abs(this.lineCurveData[0][0].X - this.lineCurveData[this.LineCurveData.Length - 1][0].X) > 0.001) {
					return;
				}

				dataChanged = false;
				if (this.lastLocalLineCurveData == null || this.lastLocalLineCurveData.Length != this.lineCurveData.Length) {
					dataChanged = true;
				} else {
					for (int i = 0; i < this.lastLocalLineCurveData.Length; i++) {
						if (dataChanged)
							break;

						if (this.lastLocalLineCurveData[i].Count != this.lineCurveData[i].Count) {
							dataChanged = true;
							break;
						}

						for (int j = 0; j < this.lastLocalLineCurveData[i].Count; j++) {
							if (!this.lastLocalLineCurveData[i][j].Equals(this.lineCurveData[i][j])) {
								dataChanged = true;
								break;
							}
						}
					}
				}
				// A copy, so points changed later in the same lists compare as changed; unchanged
				// points keep the copy they equal.
				if (dataChanged)
					this.lastLocalLineCurveData = Array.ConvertAll(this.lineCurveData, list => new List<XYPoint>(list));
				// The middle of the lower data list; with 5 points it is the point at index 2.
				this.centerPoint = lineCurveData[0][lineCurveData[0].Count / 2];

				// client-rect comparison
				var localClientRectangle = drawingStrategy.ClientRectangle;
				var hasClientRecChanged = lastClientRectangle.X != localClientRectangle.X ||
										  lastClientRectangle.Y != localClientRectangle.Y ||
										  lastClientRectangle.Width != localClientRectangle.Width ||
										  lastClientRectangle.Height != localClientRectangle.Height;
				this.lastClientRectangle = drawingStrategy.ClientRectangle;

				// Skip the rebuild only when the Y axis minimum, the resize flag and the client
				// rectangle are all unchanged, no reinit was requested (as a fill type change
				// requests one) and the points compare equal. Changes to offset, distance, bar
				// width or slope alone do not force a rebuild.
				var hasUpdated = (!this._needsToReinit && !dataChanged) &&
								 (this.lastYAxisMin.Equals(this.coordinateSystem.YAxis.Min) &&
								 !this.hasResized) &&
								 !hasClientRecChanged;

				// Cleared on every call that gets this far.
				this._needsToReinit = false;

				if (hasUpdated) {
					return;
				}
				this.lastYAxisMin = this.coordinateSystem.YAxis.Min;
				this.hasResized = false;

				var upperLineData = this.LineCurveData[this.LineCurveData.Length - 1];
				var lowerLineData = this.lineCurveData[0];

				// update color
				this.shadedTriangleColor.Color = Color.FromArgb(LineAlphaValue, color);

				// update vertices
				this.coordinateSystem.Translate(upperLineData, ref this.UpperPolyline);
				this.coordinateSystem.Translate(lowerLineData, ref this.LowerPolyline);
				// make sure the upper polyline really is higher than the lower one, even
				// when scaling flipped them
				var middle = this.UpperPolyline.Length / 2;
				// The check compares only the middle point. If the upper data's screen Y is
				// smaller than the lower data's Y there, both lists are converted again with their
				// roles swapped, so every later step can assume UpperPolyline is the larger-Y
				// bound.
				if (this.UpperPolyline[middle].Y < this.LowerPolyline[middle].Y) {
					this.coordinateSystem.Translate(lowerLineData, ref this.UpperPolyline);
					this.coordinateSystem.Translate(upperLineData, ref this.LowerPolyline);
				}
			}
			// A single point forms no segment, so no bars can be built from it.
			if (this.UpperPolyline.Length < 2 || this.LowerPolyline.Length < 2)
				return;

			// reinit data according to specified filling method
			switch (this.filltype) {
				case global::ZenveNo.MelleFen.FilledCurveExtended.FillType.VerticalBars: {
						this.UpdateVerticalBars();
						break;
					}
				case global::ZenveNo.MelleFen.FilledCurveExtended.FillType.HorizontalBars: {
						this.UpdateHorizontalBars();
						break;
					}
				case global::ZenveNo.MelleFen.FilledCurveExtended.FillType.TiltedBars: {
						this.UpdateTiltedBars();
						break;
					}
				case global::ZenveNo.MelleFen.FilledCurveExtended.FillType.Shaded: {
						this.shadedCurve.UpdateUi(drawingStrategy);
						break;
					}
				case global::ZenveNo.MelleFen.FilledCurveExtended.FillType.None: {
						break;
					}
				default: {
						break;
					}
			}

			// Line meshes are updated after the fill, in every fill mode.
			foreach (LineCurve lineMesh in this.linePolylines) {
				lineMesh.UpdateUi(drawingStrategy);
			}
		}

		/// <summary>
		/// Before disposing we want to perform additional operations.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoDispose()
		{
			base.DoDispose();

			// Cleared after the base disposal so that later calls cannot reach the disposed
			// meshes.
			this.linePolylines = null;
			this.shadedCurve = null;
			this.rectangleLower = null;
			this.rectangleUpper = null;
		}

		#region V-Bar Code

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private List<float> IsectXValues()
		{
			List<float> xvalues = new List<float>();
			// Bar positions start offset after the first upper X and step by distance, stopping
			// before the last X of either polyline. With offset 5, distance 10 and X from 0 to 30,
			// the bars are at 5, 15 and 25.
			var x = this.UpperPolyline[0].X + this.offset;
			while (x < UpperPolyline[UpperPolyline.Length - 1].X
				&& x < LowerPolyline[LowerPolyline.Length - 1].X) {
				xvalues.Add(x);
				x += this.distance;
			}

			return xvalues;
		}

		/// <summary>
		/// For each x-value of the bars, intersect both polylines and return
		/// the x-value together with the y-values of the upper and the lower
		/// polyline at that position.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private float[][] IsectWithPolylines()
		{
			var xvalues = this.IsectXValues();
			var xyvalues = new float[xvalues.Count][];

			var lowerIndex = 0;
			var upperIndex = 0;
			for (var i = 0; i < xvalues.Count; i++) {
				var isectxvalue = xvalues[i];

				// Moves to the first vertex at or beyond the bar X, then steps back one so the
				// index is the start of the segment that contains it.
				while (isectxvalue > UpperPolyline[lowerIndex].X && lowerIndex < UpperPolyline.Length) {
					lowerIndex++;
				}
				if (lowerIndex > 0)
					lowerIndex--;

				while (isectxvalue > LowerPolyline[upperIndex].X && upperIndex < LowerPolyline.Length) {
					upperIndex++;
				}
				if (upperIndex > 0)
					upperIndex--;

				var helper = UpperPolyline[lowerIndex];
				var lowY = helper.Y;
				var lowX = helper.X;
				var helper1 = UpperPolyline[lowerIndex + 1];
				var lownextY = helper1.Y;
				var lownextX = helper1.X;
				// Linear interpolation on the segment. For x = 10 between (0,0) and (20,40), the Y
				// value is 20.
				var lowYValue = lowY + ((isectxvalue - lowX) / (lownextX - lowX)) * (lownextY - lowY);

				var helper3 = LowerPolyline[upperIndex];
				var highY = helper3.Y;
				var highX = helper3.X;
				var helper4 = LowerPolyline[upperIndex + 1];
				var highnextY = helper4.Y;
				var highnextX = helper4.X;
				var highYValue = highY + ((isectxvalue - highX) / (highnextX - highX)) * (highnextY - highY);

				xyvalues[i] = new float[] { isectxvalue, lowYValue, highYValue };
			}

			return xyvalues;
		}

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateVerticalBars()
		{
			var halfBarWidth = this.barWidth / 2f;

			var isectxyvalues = this.IsectWithPolylines();
			this.rectangleUpper = new Vector3[isectxyvalues.Length];
			this.rectangleLower = new Vector3[isectxyvalues.Length];

			for (var i = 0; i < isectxyvalues.Length; i++) {
				var xyvalues = isectxyvalues[i];
				var isecX = xyvalues[0];
				// Each bar is stored as two opposite corners: the left edge at the upper Y and the
				// right edge at the lower Y, half a bar width on either side of the bar X.
				var nisecX = isecX - halfBarWidth;
				var pisecX = isecX + halfBarWidth;
				var isecLowY = xyvalues[1];
				var isecHighY = xyvalues[2];
				this.rectangleUpper[i] = new Vector3(nisecX, isecLowY, 0);
				this.rectangleLower[i] = new Vector3(pisecX, isecHighY, 0);
			}

			shadedTriangleColor.FillData(this.rectangleUpper, this.rectangleLower);
		}

		#endregion V-Bar Code

		#region H-Bar Code

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateHorizontalBars()
		{
			var halfBarWidth = this.barWidth / 2f;

			var maxY = float.MinValue;
			var minY = float.MaxValue;
			foreach (Vector2 vec in UpperPolyline) {
				if (vec.Y > maxY)
					maxY = vec.Y;
			}
			foreach (Vector2 vec in LowerPolyline) {
				if (vec.Y < minY)
					minY = vec.Y;
			}
			var isecytvalues = IsectYValues(minY, maxY);

			var isectxyValues = new List<Segment>();
			foreach (var isectyvalue in isecytvalues) {
				var y = (float)isectyvalue;
				// A slope of 0 makes every cut a horizontal line at the height y.
				isectxyValues.AddRange(CalculateXValuesForYValue(0f, y));
			}

			this.rectangleUpper = new Vector3[isectxyValues.Count];
			this.rectangleLower = new Vector3[isectxyValues.Count];

			for (var i = 0; i < isectxyValues.Count; i++) {
				var set = isectxyValues[i];
				var isecLowX = set.X1;
				var isecHighX = set.X2;
				// Each horizontal bar spans from X1 to X2 of its piece, half a bar width above and
				// below Y1.
				var pisecY = set.Y1 + halfBarWidth;
				var nisecY = set.Y1 - halfBarWidth;
				this.rectangleUpper[i] = new Vector3(isecLowX, pisecY, 0);
				this.rectangleLower[i] = new Vector3(isecHighX, nisecY, 0);
			}

			shadedTriangleColor.FillData(this.rectangleUpper, this.rectangleLower);
		}

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IEnumerable<float> IsectYValues(float minY, float maxY)
		{
			var yvalues = new List<float>();
			// Y positions start at the absolute value offset, not at minY, and step by distance.
			// Only values strictly above minY and below maxY are kept. With offset 5, distance 10,
			// minY 12 and maxY 40, the bars are at 15, 25 and 35.
			var y = offset;
			while (y < maxY) {
				if (y > minY)
					yvalues.Add(y);
				y += distance;
			}

			return yvalues;
		}

		#endregion H-Bar Code

		#region T-Bar Code

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateTiltedBars()
		{
			var isecxyValues = this.TiltedLineSegments();
			// The array only grows and its entries are reused. nTiltedLineSegments tells Render
			// how many of the leading entries belong to the current data.
			if (this.tiltedBarDataList.Length < isecxyValues.Count) {
				this.tiltedBarDataList = new Vector3[isecxyValues.Count][];
				for (int i = 0; i < this.tiltedBarDataList.Length; i++) {
					this.tiltedBarDataList[i] = new Vector3[2];
				}
			}
			
			for (var i = 0; i < isecxyValues.Count; i++) {
				var set = isecxyValues[i];
				var isecXLow = set.X1;
				var isecYLow = set.Y1;
				var isecXHigh = set.X2;
				var isecYHigh = set.Y2;
				this.tiltedBarDataList[i][0] = new Vector3(isecXLow, isecYLow, 0);
				this.tiltedBarDataList[i][1] = new Vector3(isecXHigh, isecYHigh, 0);
			}

			this.nTiltedLineSegments = isecxyValues.Count;

		}

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static LineEquation GetLineEquation(Segment linesegment)
		{
			LineEquation set = new LineEquation();
			set.Slope = (linesegment.Y2 - linesegment.Y1) / (linesegment.X2 - linesegment.X1);
			set.Intercept = linesegment.Y1 - set.Slope * linesegment.X1;
			return set;
		}

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static LineEquation GetLineEquation(float x0, float y0, float x1, float y1)
		{
			var set = new LineEquation();
			set.Slope = (y1 - y0) / (x1 - x0);
			set.Intercept = y0 - set.Slope * x0;
			return set;
		}

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static float IntersectX(LineEquation set, LineEquation nextset)
		{
			var nextProp = set.Slope;
			var nextRes = set.Intercept;
			var curProp = nextset.Slope;
			var curRes = nextset.Intercept;
			// X where two lines meet: x = (b2 - b1) / (m1 - m2). Parallel lines give a float
			// division by zero, so the result is Infinity or NaN. That fails the range checks in
			// the caller, so no point is added.
			return (curRes - nextRes) / (nextProp - curProp);
		}

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static float GetYValue(LineEquation set, float xvalue)
		{
			return CalculateYValue(set, xvalue);
		}

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static float CalculateYValue(LineEquation set, float xvalue)
		{
			return set.Slope * xvalue + set.Intercept;
		}

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private List<Segment> TiltedLineSegments()
		{
			float lowestvalue = 0;
			float highestvalue = 0;
			// f_set(x) = y - m * x;
			for (int i = 0; i < UpperPolyline.Length; i++) {
				var highCurValue = GetIntercept(UpperPolyline[i], this.tiltedSlope);
				if (highCurValue > highestvalue) {
					highestvalue = highCurValue;
				}
				// LowerPolyline is indexed with the loop index of UpperPolyline, so both must have
				// at least as many points as UpperPolyline.
				var lowCurValue = GetIntercept(LowerPolyline[i], this.tiltedSlope);
				if (lowCurValue < lowestvalue) {
					lowestvalue = lowCurValue;
				}
			}

			// Both extremes start at 0, so the scanned range of intercepts always includes 0.
			// Flooring the lowest value makes the first tilted line start on a whole number.
			lowestvalue = (float)Math.Floor(lowestvalue);

			// Turns the perpendicular spacing into a step in intercept. For slope 1: cos(atan(1))
			// = 0.707, so distance 10 becomes a step of about 14.14.
			var cosAlpha = (float)Math.Cos(Math.Atan(tiltedSlope));
			var actualdist = this.distance / cosAlpha;

			var isecValues = new List<Segment>();
			var current = lowestvalue;
			while (current <= highestvalue) {
				isecValues.AddRange(CalculateXValuesForYValue(tiltedSlope, current));
				current += actualdist;
			}

			return isecValues;
		}

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static float GetIntercept(Vector2 vec, float slope)
		{
			// Intercept b of the line with the given slope through vec: b = y - m*x. For (2,5)
			// with slope 1, b = 3.
			return vec.X * -slope + vec.Y;
		}

		#endregion T-Bar Code

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IEnumerable<Segment> CalculateXValuesForYValue(float slope, float yvalue)
		{
			// Intersects the line y = slope*x + yvalue with every segment of both polylines and
			// collects the crossing points between the first and last X of UpperPolyline.
			// Consecutive points are paired into pieces, and a piece is kept only when its
			// midpoint lies on or below UpperPolyline and on or above LowerPolyline.
			var estimatedSet = new LineEquation() { Slope = slope, Intercept = yvalue };
			var firstpointXValue = this.UpperPolyline[0].X;
			var lastPointXValue = this.UpperPolyline[this.UpperPolyline.Length - 1].X;

			var xvaluelist = new List<XYPoint>();
			xvaluelist.Add(new XYPoint(firstpointXValue, CalculateYValue(estimatedSet, firstpointXValue)));
			// calculate intersections
			for (var i = 0; i < this.UpperPolyline.Length - 1; i++) {
				var curPropUpper = IntersectX(estimatedSet, GetLineEquation(UpperPolyline[i].X, UpperPolyline[i].Y, UpperPolyline[i + 1].X, UpperPolyline[i + 1].Y));
				var curPropLower = IntersectX(estimatedSet, GetLineEquation(LowerPolyline[i].X, LowerPolyline[i].Y, LowerPolyline[i + 1].X, LowerPolyline[i + 1].Y));

				// The X range of the upper segment is also used to accept a crossing with the
				// lower segment, so both polylines are expected to share X positions.
				var curMin = UpperPolyline[i].X;
				var curMax = UpperPolyline[i + 1].X;
				var upperintersects = (curPropUpper <= curMax && curPropUpper >= curMin);
				var lowerintersects = (curPropLower <= curMax && curPropLower >= curMin);
				if (upperintersects || lowerintersects) {
					if (upperintersects && lowerintersects) {
						XYPoint mo;
						XYPoint no;
						// The two crossings are added in ascending X order so that consecutive
						// points form pieces that do not overlap.
						if (curPropUpper < curPropLower) {
							mo = new XYPoint(curPropUpper, GetYValue(estimatedSet, curPropUpper));
							no = new XYPoint(curPropLower, GetYValue(estimatedSet, curPropLower));
						} else {
							mo = new XYPoint(curPropLower, GetYValue(estimatedSet, curPropLower));
							no = new XYPoint(curPropUpper, GetYValue(estimatedSet, curPropUpper));
						}
						xvaluelist.Add(mo);
						xvaluelist.Add(no);
					} else {
						if (upperintersects) {
							xvaluelist.Add(new XYPoint(curPropUpper, GetYValue(estimatedSet, curPropUpper)));
						}
						if (lowerintersects) {
							xvaluelist.Add(new XYPoint(curPropLower, GetYValue(estimatedSet, curPropLower)));
						}
					}
				}
			}


			xvaluelist.Add(new XYPoint(lastPointXValue, CalculateYValue(estimatedSet, lastPointXValue)));

			var lines = new List<Segment>();
			for (var i = 0; i < xvaluelist.Count - 1; i++) {
				var set = new Segment();
				set.X1 = (float)xvaluelist[i].X;
				set.Y1 = (float)xvaluelist[i].Y;
				set.X2 = (float)xvaluelist[i + 1].X;
				set.Y2 = (float)xvaluelist[i + 1].Y;

				// check if lines are inside the rectangle
				if (IsBelowPolyline(set, this.UpperPolyline) && IsAbovePolyline(set, this.LowerPolyline)) {
					lines.Add(set);
				}
			}

			return lines;
		}

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool IsAbovePolyline(Segment linesegment, Vector2[] array)
		{
			return IsOnSideOfPolyline(linesegment, array, true);
		}

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool IsBelowPolyline(Segment linesegment, Vector2[] array)
		{
			return IsOnSideOfPolyline(linesegment, array, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool IsOnSideOfPolyline(Segment linesegment, Vector2[] array, bool aboveValues)
		{
			// check with center point
			var centerPoint = new Vector2(linesegment.X1 + (linesegment.X2 - linesegment.X1) / 2, linesegment.Y1 + (linesegment.Y2 - linesegment.Y1) / 2);
			var lineindex = FindSegmentIndex(centerPoint.X, array);
			// Most likely the line is outside of the mesh -> don't display this line.
			if (lineindex == -1) {
				return false;
			}

			if (array[lineindex].X <= centerPoint.X && array[lineindex + 1].X >= centerPoint.X) {
				var set = new Segment();
				set.X1 = array[lineindex].X;
				set.Y1 = array[lineindex].Y;
				set.X2 = array[lineindex + 1].X;
				set.Y2 = array[lineindex + 1].Y;
				var yvalueInPolyline = CalculateYValue(GetLineEquation(set), centerPoint.X);
				if (aboveValues) {
					if (centerPoint.Y >= yvalueInPolyline) {
						return true; // break completely, since lines are not drawn outside of the polyline
					}
					return false;
				} else {
					if (centerPoint.Y <= yvalueInPolyline) {
						return true; // break completely, since lines are not drawn outside of the polyline
					}
					return false;
				}
			}

			return false;
		}

		// recursive
		// returns -1 if the line is not in the polyline (used to check whether a line of the filling is outside of the filled geometry)
		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int FindSegmentIndex(float xvalue, Vector2[] array)
		{
			return FindSegmentIndex(xvalue, array, 0, array.Length - 1);
		}

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int FindSegmentIndex(float xvalue, Vector2[] array, int leftIndex, int rightIndex)
		{
			if (leftIndex > rightIndex) {
				// not found.
				return -1;
			}

			var mid = (rightIndex - leftIndex) / 2 + leftIndex;
			// Binary search over segments. It requires array X values in ascending order and
			// returns the index i with array[i].X <= xvalue <= array[i+1].X, or -1.
			if (mid + 1 < array.Length && array[mid].X <= xvalue && array[mid + 1].X >= xvalue) {
				// found it
				return mid;
			} else if (leftIndex == rightIndex) {
				// not found.
				return -1;
			}

			if (array[mid].X < xvalue) {
				// search right side
				return FindSegmentIndex(xvalue, array, mid + 1, rightIndex);
			} else {
				// search left side
				return FindSegmentIndex(xvalue, array, leftIndex, mid - 1);
			}
		}

		#endregion

		#region Render

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override void Render(Graphics2.DrawingStrategy drawingStrategy)
		{
			switch (this.filltype) {
				case global::ZenveNo.MelleFen.FilledCurveExtended.FillType.Shaded: {
						this.shadedCurve.Render(drawingStrategy);
						break;
					}
				case global::ZenveNo.MelleFen.FilledCurveExtended.FillType.TiltedBars: {
						// The tilted bar data is read under dataLock.
						lock (this.dataLock) {
							for (var i = 0; i < this.nTiltedLineSegments; i++) {
								var linePath = this.tiltedBarDataList[i];
								if (linePath.Length > 0)
									drawingStrategy.DrawLine(this.lineStyleType, linePath, this.color, LineStyle.Continuous);
							}
						}
						break;
					}
				case global::ZenveNo.MelleFen.FilledCurveExtended.FillType.VerticalBars:
				case global::ZenveNo.MelleFen.FilledCurveExtended.FillType.HorizontalBars: {
						this.shadedTriangleColor.Render(drawingStrategy);
						break;
					}
				case global::ZenveNo.MelleFen.FilledCurveExtended.FillType.None: {
						break;
					}
				default: {
						break;
					}
			}

			// Render each polyline with their current def
			foreach (LineCurve lineMesh in this.linePolylines) {
				lineMesh.Render(drawingStrategy);
			}
		}

		#endregion

		#region Parent handling

		[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override sealed void UpdateParent(Chart chartparent)
		{
			Direct3DRendering.Direct3DRenderHost factory = chartparent.GetDirect3DSupport();
			// First release the old curve
			RemoveDisposable(this.shadedTriangleColor);

			// Construct the new curve
			this.shadedTriangleColor = new Rendering2.BarPainter(factory.Device());
			AddDisposable(this.shadedTriangleColor);
			// Construct the new curve
			lock (dataLock) {
				// The line item is taken from the line width current at the time the parent is
				// updated.
				lineStyleType = factory.GetScaledItem(this.lineWidth);
			}

			base.UpdateParent(chartparent);
		}

		#endregion

		#region "Class member"

		#region private structs

		/// <summary>
		/// A piece between (X1,Y1) and (X2,Y2) in screen coordinates.
		/// </summary>
		private struct Segment
		{
			public float X1;
			public float Y1;
			public float X2;
			public float Y2;
		}

		/// <summary>
		/// Line y = Slope*x + Intercept. A vertical segment gives an infinite or NaN slope.
		/// </summary>
		private struct LineEquation
		{
			public float Slope;
			public float Intercept;
		}

		#endregion

		// data points of the polyline
		Vector2[] UpperPolyline;
		Vector2[] LowerPolyline;

		// was the data points updated?
		bool _needsToReinit;

		// painter of the vertical and horizontal bars
		Rendering2.BarPainter shadedTriangleColor;

		// the rectangle and its width for drawing fake bars
		Vector3[] rectangleUpper;
		Vector3[] rectangleLower;

		// the lines and polylines of the filling
		LineCurve[] linePolylines;
		FilledCurve shadedCurve;

		// current line data of the polyline
		List<XYPoint>[] lineCurveData;

		// cached data for tilted bars
		Rendering.Direct3D.D3DLineWrapper lineStyleType;
		Vector3[][] tiltedBarDataList;
		int nTiltedLineSegments;

		// middle point of the lower data list
		XYPoint centerPoint;
		System.Drawing.Rectangle lastClientRectangle;
		float lineWidth;
		float barWidth;
		float offset;
		float distance;
		FillType filltype;
		float tiltedSlope;
		double lastYAxisMin;
		bool hasResized;
		// Made here: the base constructor already calls UpdateParent, which locks it.
		object dataLock = new object();
		List<XYPoint>[] lastLocalLineCurveData;

		#endregion "Class member"
		/// <summary>
		/// Selects which geometry UpdateUi builds and Render draws. None and unknown values draw
		/// only the lines.
		/// </summary>
		public enum FillType
		{ VerticalBars, HorizontalBars, Shaded, TiltedBars, None }
	}	
}
