namespace ZenveNo.MelleFen
{
	using System;
	using System.Drawing;
	
	using Microsoft.DirectX;
	using Microsoft.DirectX.Direct3D;
	
	using ZenveNo.GeneralSuiteAndModuleInterface;
	
	using Direct3DRendering;
	
	using Pen=Rendering.Direct3D.D3DLineWrapper;
	
	/// <summary>
	/// Graph line. Draws the curve's data points as a connected line
	/// </summary>
	public class LineCurve:Curve
	{
		/// <summary>
		/// Gets the curve's text marker. CurveTextMarker object is only shown when <see cref="TextMarkerVisible"/> property is true
		/// </summary>
		/// <value>A <see cref="CurveTextMarker"/> object.</value>
		public CurveTextMarker CurveTextMarker {
			get {return textMarker;}
		}
		#region wpPropetrtiesSection
		private float _lineWidth=1;
		/// <summary>
		/// Gets or sets the width of the curve's line.
		/// </summary>
		/// <value>A <see cref="Single"/> value.</value>
		public float LineWidth {
			get {
				return _lineWidth;
			}
			set {
				_lineWidth=value;
				UpdateParent(parent);
			}
		}
		private LineStyle lineStyle=LineStyle.Continuous;
		/// <summary>
		/// Gets or sets the curve's line style. <see cref="LineStyle.None"/> to show no curve, but to show curve's markers.
		/// </summary>
		/// <value>A <see cref="LineStyle"/> object.</value>
		public LineStyle LineStyle {
			get {
				return lineStyle;
			}
			set {
				lineStyle=value;
			}
		}
		private Pen myPen;
		private bool _showTextMarker=false;
		/// <summary>
		/// Gets or sets the indicator whether the curve's text marker will be shown. Also see <see cref="CurveTextMarker"/> property
		/// </summary>
		/// <value>A <see cref="Boolean"/> value.</value>
		public bool TextMarkerVisible {
			get {
				return _showTextMarker;
			}
			set {
				if(_showTextMarker!=value) {
					_showTextMarker=value;
					// The marker is added to the chart only while this curve is already registered
					// with it; otherwise it is removed and hidden even when the flag is set to
					// true.
					if (_showTextMarker && parent.CurveExist(this)) {
						textMarker.ChangeTextMarkerType(false);
						parent.AddMarker(textMarker);
					} else {
						parent.RemoveMarker(textMarker);
						textMarker.SetVisible(false);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the curve's line color.
		/// </summary>
		/// <value>A <see cref="Color"/> value.</value>
		public override Color Color {
			get {
				return color;
			}
			set {
				color=value;
				textMarker.TextColor=value;
				// Changing the line colour also clears the marker fill, so a caption never keeps a
				// fill chosen for an earlier colour.
				textMarker.FillColor=Color.Transparent;
				uiChanged=true;
			}
		}
		/// <summary>
		/// Gets or sets an indicator whether the curve's line will be hidden
		/// </summary>
		/// <value>A <see cref="Boolean"/> value.</value>
		public bool HideLine {
			get {return Hidden;}
			set {Hidden=value;}
		}
		#endregion
		#region constructor/destructor
		/// <summary>
		/// The vertex array starts empty rather than null, so Render skips drawing until UpdateUi
		/// has converted the data points.
		/// </summary>
		internal LineCurve(Chart parent):base(parent,CurveType.Line) {
			lines=new Vector3[0];

			textMarker=new CurveTextMarker(parent,false,false,ContentAlignment.TopCenter);
			textMarker.Tag=this;
			textMarker.Position=new XYPoint(40,-0.5);
			textMarker.Text="Caption Text";
			textMarker.ShadowSize=3;
			// Registered so the caption is released with the curve; DoDispose also disposes it
			// directly.
			AddDisposable(textMarker);
		}
		protected internal Vector3[] lines;
		/// <summary>
		/// Gets the coordinate system in which the curve is defined
		/// </summary>
		/// <value>A <see cref="CoordinateSystem"/> value.</value>
		public override CoordinateSystem CoordinateSystem {
			get {
				return coordinateSystem;
			}
			set {
				coordinateSystem=value;
				textMarker.CoordinateSystem=value;
			}
		}

		#endregion
		#region internalProperties
		protected internal CurveTextMarker textMarker;
		#endregion
		#region internalMethods
		internal override void UpdateUi(Graphics2.DrawingStrategy drawingStrategy) {
			// UpdateUi replaces the vertex array under the same lock that Render and UpdateParent
			// take, so drawing never sees a half-converted array.
			lock(this) {
				this.coordinateSystem.ToVector3Points(dataList,0,ref lines);
			}
		}
		internal override void Render(Graphics2.DrawingStrategy drawingStrategy) {
			// At least two vertices are needed to form a segment; LineStyle.None keeps the curve's
			// markers but draws no line.
			if(lines!=null && lines.Length>1 && lineStyle!=LineStyle.None) {
				lock(this) {
					drawingStrategy.DrawLine(myPen,lines,color,lineStyle);
				}
			}
		}
		#endregion
		#region event handlers		
		internal override void UpdateParent(Chart parent) {
			// The render host is fetched before the base update, and the pen is rebuilt from it
			// for the current line width.
			Direct3DRenderHost dr=parent.GetDirect3DSupport();
			base.UpdateParent(parent);
			lock(this) {
				myPen = dr.GetScaledItem(_lineWidth);
			}
		}
		internal override void RemoveMarkers() {
			if(parent!=null) {
				parent.RemoveMarker(textMarker);
			}
		}
		#endregion
		#region IDisposable Members

		protected override void DoDispose() {
			base.DoDispose();
			textMarker.Dispose();
			lines=null;
		}

		#endregion
	}
}
