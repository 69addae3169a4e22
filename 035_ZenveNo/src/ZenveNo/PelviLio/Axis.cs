/*
 * Models one axis of a 3D chart box. It keeps the box corners around the axis, a value range
 * mapped through an AxisScaler, and text labels keyed by axis value. Min, Max and Logarithmic push
 * the range into the scaler and raise Changed. AddLabels fills the label dictionary with even
 * steps or with values taken per power of ten. PositionLabels picks a grid edge from the caller's
 * sorted corner pairs, places each label along that edge, appends label grid points to the corners
 * and sets alignment. It needs ExcludePoint to have filled gridEdges first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ScaleTransforms;
using Options;

namespace ZenveNo.PelviLio
{
	public class Axis
	{
		Vector3D axisVector; 
		double axisLength; 
		double minimum; 
		double maximum; 
		readonly ModelVisual3D textLabelModel; 
		readonly TextLabel unitLabel; 
		readonly Dictionary<double, TextLabel> labels; 
		readonly List<Point3D> labelPoints; 
		/// <summary>
		/// Entries 0 to 7 are the box corners in pairs, each a point and that point plus the axis
		/// vector, so each even/odd pair is one edge parallel to this axis. Entries from index 8 on
		/// are label grid points, appended in pairs.
		/// </summary>
		Point3D[] corners = null; 
		/// <summary>
		/// Holds the corner pairs kept by ExcludePoint. It stays empty until ExcludePoint runs, and
		/// PositionLabels picks its label edge from it.
		/// </summary>
		Point3D[] gridEdges; 
		Point3D labelOrigin; 
		bool logarithmic = false; 
		Vector3D unitLabelOffset; 
		bool gridVisible = true; 
		public AxisDirection activeAxisYXZ; 
		/// <summary>
		/// Counts the label grid point pairs appended since the last reset. AddLabelGridPoint stops
		/// appending once this reaches the label count.
		/// </summary>
		int addedCornerCount = 0; 
		Point3D[] extendedCorners; 
		VievingMode viewingMode; 
		string labelFormat; 
		AxisScaler scaler; 
		
		public Axis(AxisDirection axis, Point3D origo, Vector3D unitVector, Vector3D axis1Vector, Vector3D axis2Vector) {
			labelPoints = new List<Point3D>(); 
			textLabelModel = new ModelVisual3D(); 
			labels = new Dictionary<double, TextLabel>(); 
			activeAxisYXZ = axis; 
			axisVector = unitVector; 
			// The full length of the unit vector becomes the span given to the scaler in
			// UpdateScale.
			axisLength = unitVector.Length; 
			// Pair (0,1) is the edge along this axis through origo. Pairs (2,3), (4,5) and (6,7)
			// are the same edge shifted by axis1, by axis2 and by both.
			corners = new Point3D[] { 
				origo, 
				origo + unitVector, 
				origo + axis1Vector, 
				origo + axis1Vector + unitVector, 
				origo + axis2Vector, 
				origo + axis2Vector + unitVector, 
				origo + axis1Vector + axis2Vector, 
				origo + axis1Vector + axis2Vector + unitVector 
																}; 
			gridEdges = new Point3D[0]; 
			// The scaler must exist before any Min, Max or Logarithmic setter runs, because each
			// of them calls UpdateScale.
			SetAxisScale(new AxisScaler()); 
			labelOrigin = origo; 
			unitLabel = new TextLabel(Color.FromArgb(255, 0, 0, 0), new FontFamily("UchicagoQuery import/export"), HorizontalAlignment.Center); 
			unitLabelOffset = axis1Vector + axis2Vector; 
			// Takes a tenth of the diagonal spanned by the other two axes: axis1 (1,0,0) and axis2
			// (0,0,1) give (0.1,0,0.1).
			unitLabelOffset = Vector3D.Multiply(0.1, unitLabelOffset); 
			gridVisible = true; 
			LabelFormat = "G"; 
		} 
		
		public ModelVisual3D TextLabelModel {
			get {
				return textLabelModel; 
			} 
		}                                                             
		
		public double Min {
			get {
				return minimum; 
			} 
			set {
				minimum = value; 
				UpdateScale(); 
			} 
		} 
		
		public double Max {
			get {
				return maximum; 
			} 
			set {
				maximum = value; 
				UpdateScale(); 
			} 
		} 
		
		public bool Logarithmic {
			get {
				return logarithmic; 
			} 
			set {
				logarithmic = value; 
				UpdateScale(); 
			} 
		} 
		
		public string LabelFormat {
			get {
				return labelFormat; 
			} 
			set {
				labelFormat = value; 
			} 
		} 
		
		/// <summary>
		/// Modes not listed leave viewingMode unchanged. Only FlatY also cuts the corners back to
		/// the eight box corners.
		/// </summary>
		public void UpdateGridLineStatus(ViewingMode mode) {
			switch (mode) {
				case ViewingMode.RotateFreely: 
					viewingMode = VievingMode.SingleX; 
				break; 
				case ViewingMode.FlatX: 
					viewingMode = VievingMode.SingleY; 
				break; 
				case ViewingMode.FlatY: 
					viewingMode = VievingMode.LookingDown; 
					RemoveExtraCorners(); 
					break; 
			} 
		} 
		
		/// <summary>
		/// A label already at the same position is replaced, so each position holds one label.
		/// Unlike AddLabels, this raises no Changed event.
		/// </summary>
		public void AddCustomLabel(double position, string text) {
			TextLabel label = new TextLabel(Color.FromArgb(255, 0, 0, 0), 
											new FontFamily("UchicagoQuery1 import/export"), 
											HorizontalAlignment.Left); 
			label.Text = text; 
			if (labels.ContainsKey(position)) {
				labels[position] = label; 
				return; 
			} 
			labels.Add(position, label); 
		} 
		
		public void AddLabels(int intervals) {
			AddLabels(minimum, maximum, intervals); 
		} 
		
		/// <summary>
		/// Linear case: min 0, max 10 and intervals 5 give step 2 and labels at 0, 2, 4, 6, 8 and
		/// 10, which is intervals + 1 values.
		/// </summary>
		public void AddLabels(double min, double max, int intervals) {
			if (!logarithmic) {
				double low = min; 
				double step = (max - min) / intervals; 
				for (int i = 0; i <= intervals; i++) {
					AddNewLabel(low); 
					low += step; 
				} 
			} 
			else {
				// Logarithmic case: intervals is capped at 10 and then lowered by one. Each decade
				// value m then also adds m·(k+1) for k = 1 up to intervals − 1.
				if (intervals > 10) {
					intervals = 10; 
				} 
				intervals--; 
				// A logarithm needs a positive minimum, so zero or negative input throws before
				// Log10 is reached.
				if (min <= 0.0) {
					throw new OverflowException(); 
				} 
				// Example: min 1 and max 1000 give lowIndex 0 and highindex 4, so the decades are
				// 1, 10, 100 and 1000. With intervals 10 the labels are 1 to 9, 10 to 90, 100 to
				// 900 and 1000, each kept only if it lies within [min, max].
				int lowIndex = (int)Math.Ceiling(Math.Log10(min)); 
				int highindex = (int)Math.Floor(Math.Log10(max)) - lowIndex + 1; 
				for (int j = 0; j < highindex; j++) {
					double m = Math.Pow(10.0, lowIndex + j); 
					double p = m; 
					if (min <= p && p <= max) {
						AddNewLabel(p); 
					} 
					for (int k = 1; k < intervals; k++) {
						p = m + k * m; 
						if (min <= p && p <= max) {
							AddNewLabel(p); 
						} 
					} 
				} 
			} 
			RaiseChanged(AxisChangeKind.Labels); 
		} 
		
		/// <summary>
		/// Raises no Changed event, unlike AddLabels.
		/// </summary>
		public void ClearLabels() {
			labels.Clear(); 
		} 
		
		public void GridlinesOnOff(int side) {
		} 
		
		public string UnitText {
			get {
				return unitLabel.Text; 
			} 
			set {
				unitLabel.Text = value; 
			} 
		} 

		public double UnitsScale {
			get; 
			set; 
		} 
		
		internal Point3D[] GetGridEdges() {
			return gridEdges; 
		} 
		
		internal Vector3D GetUnitVector() {
			return axisVector; 
		} 
		
		internal void SetUnitVector(Vector3D value) {
			axisVector = value; 
		} 
		
		internal AxisScaler GetAxisScale() {
			return scaler; 
		} 
		
		internal void SetAxisScale(AxisScaler value) {
			scaler = value; 
		} 
		
		/// <summary>
		/// Yields nothing while the grid is hidden. Otherwise it yields the unit label first, then
		/// the visible value labels in dictionary order.
		/// </summary>
		internal IEnumerable<UIElement> EnumerateLabelBlocks() {
			if (!gridVisible) {
				yield break; 
			} 
			if (unitLabel.Visible) {
				yield return unitLabel.TextBlock; 
			} 
			foreach (TextLabel label in labels.Values) {
				if (label.Visible) {
					yield return label.TextBlock; 
				} 
			} 
		} 
		
		internal void UpdateLabels(Chart3D chart) {
			if (unitLabel != null) {
				unitLabel.Update(chart); 
			} 
			foreach (TextLabel label in labels.Values) {
				label.Update(chart); 
			} 
		} 
		
		/// <summary>
		/// Keeps every corner pair in which neither end equals the point, including appended label
		/// pairs. With the eight box corners and a point equal to one of them, three edges (six
		/// points) remain. The result is true in every case.
		/// </summary>
		internal bool ExcludePoint(Point3D point) {
			List<Point3D> L = new List<Point3D>(); 
			for (int i = 0; i < corners.Length; i += 2) {
				if (point != corners[i] && point != corners[i + 1]) {
					L.Add(corners[i]); 
					L.Add(corners[i + 1]); 
				} 
			} 
			gridEdges = L.ToArray(); 
			return true; 
		} 
	
		/// <summary>
		/// Removes index 8 again and again, each time building a shorter array, until only the
		/// eight box corners remain.
		/// </summary>
		void RemoveExtraCorners() {
			int index = 8; 
			while (index < ((System.Linq.Enumerable.Count(corners)))) {
				corners = RemoveAt(corners, index); 
			} 
		} 
		
		internal void Move(Vector3D offset) {
			// Shifts the box corners, and so the grid edges built from them, with a moved origin.
			for (int i = 0; i < corners.Length; i++) {
				corners[i] += offset; 
			} 
		} 
		
		/// <summary>
		/// The first loop takes the first sorted pair whose second point appears in gridEdges, so
		/// the caller's sort order decides which edge carries the labels.
		/// </summary>
		internal void PositionLabels(Axis referenceAxis, List<Point3D[]> sortedCornerPoints, Point3D viewPoint) {
			if (!gridVisible) return; 
			
			int cornerIndex = -1; 
			double temp_x = 0; 
			Point3D[] temp2 = new Point3D[2]; 
			foreach (var item in sortedCornerPoints) {
				cornerIndex = Array.IndexOf(gridEdges, item[1]); 
				if (cornerIndex >= 0) {
					temp2 = item; 
					break; 
				} 
			} 
			
			temp_x = temp2[0].X; 
			Point3D p2; 
			
			// An even index starts an edge, so labelOrigin takes it and p2 takes the other end. An
			// odd index is an edge end, so labelOrigin and p2 both take the start point just
			// before it.
			if ((cornerIndex & 1) == 0) {
				labelOrigin = gridEdges[cornerIndex]; 
				p2 = gridEdges[cornerIndex + 1]; 
			} 
			else {
				p2 = labelOrigin = gridEdges[cornerIndex - 1]; 
			} 

			// Flips each offset component toward the side labelOrigin lies on. Origin
			// (−0.5,0.5,−0.5) with offset (0.1,0,0.1) gives (−0.1,0,−0.1). A zero coordinate
			// zeroes that component.
			Vector3D v = unitLabelOffset; 
			v.X *= Math.Sign(labelOrigin.X); 
			v.Y *= Math.Sign(labelOrigin.Y); 
			v.Z *= Math.Sign(labelOrigin.Z); 
			
			unitLabel.Position = labelOrigin + axisVector / 2.0 + v; 

			// The coordinate along the axis is set to the edge's centre (zero for the default
			// origin) because the scaler maps values into [-length/2, +length/2] around the centre.
			if (axisVector.X != 0) {
				labelOrigin.X += axisVector.X / 2.0; 
			} 
			else if (axisVector.Y != 0) {
				labelOrigin.Y += axisVector.Y / 2.0; 
			} 
			else if (axisVector.Z != 0) {
				labelOrigin.Z += axisVector.Z / 2.0; 
			} 
			// A label whose mapped value falls outside ±0.51 is hidden. Its position is the edge
			// centre plus axisVector times that value.
			foreach(var pair in labels)
			{
				double range = GetAxisScale().Transform(pair.Key); 
				pair.Value.Visible = (range > -0.51) && (range < 0.51); 
				pair.Value.Position = labelOrigin + axisVector * range; 
			} 
			var temp_x1 = 0.0; 

			// Finds the X of the first point in the pair ending at p2. b then becomes whichever of
			// temp_x and temp_x1 lies farther from viewPoint.X, minus viewPoint.X. Example:
			// viewPoint.X 2, temp_x −0.5 and temp_x1 0.5 give b = −2.5, so alignment is Right.
			foreach (var item in sortedCornerPoints) {
				if (p2 == item[1]) {
					temp_x1 = item[0].X; 
					break; 
				} 
			} 
			var b = viewPoint.X; 
			if (Math.Abs(temp_x - b) > Math.Abs(temp_x1 - b)) {
				b = temp_x - b; 
			} 
			else {
				b = temp_x1 - b; 
			} 
						
			// Only the Z branch sets each value label to the b-derived side. The Y and X branches
			// leave label alignment to AlignLabel.
			if (referenceAxis.activeAxisYXZ == AxisDirection.ZAxis) {
				// The extra label grid points are built again on every pass. For every reference
				// axis, corners is first cut back to the eight box corners.
				addedCornerCount = 0; 
				extendedCorners = null; 
				RemoveExtraCorners(); 
				foreach (var item in labels) {
					Point3D pos = item.Value.Position; 
					var temp = new Point3D(pos.X, item.Value.Position.Y, item.Value.Position.Z); 
					// Grid points are added only while viewingMode is not its zero value.
					if (viewingMode != 0) {
						AddLabelGridPoint(AxisDirection.ZAxis, temp); 
					} 
				} 
				var aln = b > 0.0 ? HorizontalAlignment.Left : HorizontalAlignment.Right; 
			   foreach (var item in labels.Values) {
					item.SetAlignment(aln); 
					AlignLabel(item.TextBlock, AxisDirection.ZAxis); 
				} 
			} 
			else if (referenceAxis.activeAxisYXZ == AxisDirection.YAxis) {
				addedCornerCount = 0; 
				extendedCorners = null; 
				int index = 8; 
				for (; index < ((System.Linq.Enumerable.Count(corners))); ) {
					corners = RemoveAt(corners, index); 
				} 
				foreach (var item in labels) {
					if (viewingMode != 0) {
						AddLabelGridPoint(AxisDirection.YAxis, item.Value.Position); 
					} 
				} 
				foreach (var item in labels.Values) {
					AlignLabel(item.TextBlock, AxisDirection.YAxis); 
				} 
				
			} 
			else if (referenceAxis.activeAxisYXZ == AxisDirection.XAxis) {
				addedCornerCount = 0; 
				extendedCorners = null; 
				int index = 8; 
				for (; index < ((System.Linq.Enumerable.Count(corners))); ) {
					corners = RemoveAt(corners, index); 
				} 
				foreach (var item in labels) {
					if (viewingMode != 0) {
						AddLabelGridPoint(AxisDirection.XAxis, item.Value.Position); 
					} 
				} 
				foreach (var item in labels.Values) {
					AlignLabel(item.TextBlock, AxisDirection.XAxis); 
				} 

			} 
			var align = b > 0.0 ? HorizontalAlignment.Left : HorizontalAlignment.Right; 
			unitLabel.SetAlignment(align); 
		} 
		
		/// <summary>
		/// For X and Y faces it forces Left alignment and calls UpdateLayout so that ActualWidth is
		/// current. It then shifts the block left by half its width to centre it. For Z it shifts
		/// the block down by its width minus 35.
		/// </summary>
		static void AlignLabel(object tb, AxisDirection face) {
			if(AxisDirection.XAxis == face || face == AxisDirection.YAxis)
			{ 

				var feTB = tb as FrameworkElement; 
				if (feTB == null) {
					return; 
				} 
				if (feTB.HorizontalAlignment != System.Windows.HorizontalAlignment.Left) {
					feTB.HorizontalAlignment = System.Windows.HorizontalAlignment.Left; 
					feTB.UpdateLayout(); 
				} 
				feTB.RenderTransform = new TranslateTransform() {
					X = -feTB.ActualWidth / 2.0, 
					Y = 0 
				}; 
			} 
			else if(face == AxisDirection.ZAxis)
			{ 
				var feTB = tb as FrameworkElement; 
				if (feTB == null) {
					return; 
				} 
				feTB.RenderTransform = new TranslateTransform() {
					Y = feTB.ActualWidth - 35, 
					X = 0 
				}; 
			} 
		} 
		
		/// <summary>
		/// Appends the label point p0 and a partner point p1 that is fixed on two coordinates. Z
		/// label (0.5,0.5,0.2) gives the pair ending at (0.5,−0.5,0.2). Z appends in any viewing
		/// mode, Y only in SingleX and X only in SingleY.
		/// </summary>
		void AddLabelGridPoint(AxisDirection direction, Point3D p0) {
			switch (direction) {
				case AxisDirection.ZAxis: 
					if (labels.Count > addedCornerCount) {
						Point3D p1 = new Point3D(0.5, -0.5, p0.Z); 
						extendedCorners = new Point3D[corners.Length + 2]; 
						corners.CopyTo(extendedCorners, 0); 
						extendedCorners.SetValue(p0, corners.Length); 
						extendedCorners.SetValue(p1, corners.Length + 1); 
						corners = extendedCorners; 
						addedCornerCount++; 
					} 
					break; 
				case AxisDirection.YAxis: 
					if (labels.Count > addedCornerCount && viewingMode == VievingMode.SingleX) {
						Point3D p1 = new Point3D(-0.5, p0.Y, 0.5); 
						extendedCorners = new Point3D[corners.Length + 2]; 
						corners.CopyTo(extendedCorners, 0); 
						extendedCorners.SetValue(p0, corners.Length); 
						extendedCorners.SetValue(p1, corners.Length + 1); 
						corners = extendedCorners; 
						addedCornerCount++; 
					} 
					break; 
				case AxisDirection.XAxis: 
					if (labels.Count > addedCornerCount && viewingMode == VievingMode.SingleY) {
						Point3D p1 = new Point3D(p0.X, -0.5, 0.5); 
						extendedCorners = new Point3D[corners.Length + 2]; 
						corners.CopyTo(extendedCorners, 0); 
						extendedCorners.SetValue(p0, corners.Length); 
						extendedCorners.SetValue(p1, corners.Length + 1); 
						corners = extendedCorners; 
						addedCornerCount++; 
					} 
					break; 
			} 
		} 
		
		/// <summary>
		/// Copies every element except the one at index, so index must lie inside the array.
		/// </summary>
		Point3D[] RemoveAt(Point3D[] k, int index) {
			var L = new Point3D[k.Length - 1]; 
			int i = 0; 
			int j = 0; 
			for (; i < k.Length;) {
				if (i != index) {
					L[j] = k[i]; 
					j++; 
				} 
				i++; 
			} 
			return L; 
		} 
		
		public enum AxisDirection
		{
			 YAxis,
			 
			 XAxis,
			 
			 ZAxis
		} 
		
		internal bool GetGridVisible() {
			return gridVisible; 
		} 
		
		/// <summary>
		/// Changed is raised only when the value actually changes.
		/// </summary>
		internal void SetGridVisible(bool value) {
			if (gridVisible != value) {
				gridVisible = value; 
				if (Changed != null) {
					Changed(AxisChangeKind.Labels); 
				} 
			} 
		} 
		
		internal event ChangedHandler Changed; 
		
		/// <summary>
		/// A label already at the same key is replaced. The text comes from the current
		/// LabelFormat, so changing the format later does not update existing labels.
		/// </summary>
		void AddNewLabel(double d) {
			if (activeAxisYXZ == AxisDirection.ZAxis) {
				d++; 
			} 
			TextLabel label = new TextLabel(Color.FromArgb(255, 0, 0, 0), 
											new FontFamily("UchicagoQuery import/export"), 
											HorizontalAlignment.Left); 
			label.Text = d.ToString(LabelFormat); 
			if (labels.ContainsKey(d)) {
				labels[d] = label; 
				return; 
			} 
			labels.Add(d, label); 
		} 
		
		/// <summary>
		/// Sets the scale kind first, then the range, with axisLength as the span and −axisLength/2
		/// as the start. It then raises a Scale change.
		/// </summary>
		void UpdateScale() {
			GetAxisScale().SetKind(logarithmic ? ScaleKind.Logarithmic : ScaleKind.Linear); 
			GetAxisScale().SetRange(minimum, maximum, axisLength, -axisLength / 2.0); 
			RaiseChanged(AxisChangeKind.Scale); 
		} 
		
		/// <summary>
		/// Does nothing when no handler is attached.
		/// </summary>
		void RaiseChanged(AxisChangeKind kind) {
			if (Changed != null) {
				Changed(kind); 
			} 
		} 
		
	} 
} 
