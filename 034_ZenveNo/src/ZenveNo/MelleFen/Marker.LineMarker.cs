namespace ZenveNo.MelleFen
{
	using System;
	using System.Drawing;
	
	using ZenveNo.GeneralSuiteAndModuleInterface;
	
	using Microsoft.DirectX;
	using Microsoft.DirectX.Direct3D;
	
	using Direct3DRendering;
	
	using Pen=Rendering.Direct3D.D3DLineWrapper;
	
	/// <summary>
	/// Graph marker. Represents an auxiliary vertical or horisontal line, which is used to highlight a specific location of the chart coordinate system
	/// </summary>
	public class LineMarker:Marker
	{
		private float _width=1;
		/// <summary>
		/// Gets or sets the line marker width.
		/// </summary>
		/// <value>A <see cref="Single"/> value.</value>
		public float LineWidth {
			// Setting the same width again does nothing, so the pen is rebuilt only on a real
			// change.
			get {return _width;}
			set {
				if(_width!=value) {
					_width=value;
					UpdatePen(Chart.direct3DSupport);
				}
			}
		}
		private LineStyle lineStyle=LineStyle.Continuous;
		/// <summary>
		/// Gets or sets the line marker style.
		/// </summary>
		/// <value>A <see cref="LineStyle"/> value.</value>
		public LineStyle LineStyle {
			get {return lineStyle;}
			set {lineStyle=value;}
		}
		private Color _highFillColor=Color.Empty;
		/// <summary>
		/// Gets or sets the color filling the area on the higher side of the marker line
		/// </summary>
		/// <value>A <see cref="Color"/> value.</value>
		public Color HigherFillColor {
			get {return _highFillColor;}
			// Transparent is stored as Empty, so an invisible fill skips both the rectangle build
			// and its draw call.
			set {_highFillColor=(value==Color.Transparent?Color.Empty:value);uiChanged=true;}
		}
		private Color _lowFillColor=Color.Empty;
		/// <summary>
		/// Gets or sets the color filling the area on the lower side of the marker line
		/// </summary>
		/// <value>A <see cref="Color"/> value.</value>
		public Color LowerFillColor {
			get {return _lowFillColor;}
			set {_lowFillColor=(value==Color.Transparent?Color.Empty:value);uiChanged=true;}
		}

		private readonly LineMarkerType lineMakerType;
		private Pen myPen;
		private Rendering2.BarPainter higherFillingBrush;
		private Rendering2.BarPainter lowerFillingBrush;

		internal LineMarker(Chart parent, LineMarkerType lineMakerType, bool xPositionMoveable,bool yPositionMoveable):base(parent,xPositionMoveable,yPositionMoveable) {
			this.lineMakerType=lineMakerType;
			lines=new Vector3[2];

			// Brushes and pen are created here, so Render and UpdateUi can use them right after
			// construction.
			UpdateParent(parent);
		}
		protected internal ZenveNo.GeneralSuiteAndModuleInterface.XYPoint[] points=new ZenveNo.GeneralSuiteAndModuleInterface.XYPoint[2];
		protected Vector3[] lines;

		internal override void UpdateUi(Graphics2.DrawingStrategy drawingStrategy) {
			lock(this) {
				// Corner points of the coordinate area: v1 bottom-left, v2 bottom-right, v3
				// top-left.
				Vector3 v1=new Vector3(coordRect.Left,coordRect.Bottom,0),
						v2=new Vector3(coordRect.Right,coordRect.Bottom,0),
						v3=new Vector3(coordRect.Left,coordRect.Top,0);


				if(lineMakerType==LineMarkerType.Vertical) {
					// For a vertical marker the higher side is the area right of the line, from
					// its top end to the bottom-right corner; the lower side runs from that same
					// top end to the bottom-left corner.
					int x=coordinateSystem.XAxis.GetScaleMapper().ToPixel(position.X);
					lines[0].X=x; lines[0].Y=coordRect.Top;
					lines[1].X=x; lines[1].Y=coordRect.Bottom;

					Vector3 c=new Vector3(x,coordRect.Top,0);
					if(_highFillColor!=Color.Empty) {
						higherFillingBrush.Color=_highFillColor;
						higherFillingBrush.DrawRectangle(c,v2);
					}
					if(_lowFillColor!=Color.Empty) {
						lowerFillingBrush.Color=_lowFillColor;
						lowerFillingBrush.DrawRectangle(c,v1);
					}
				} else {
					// For a horizontal marker the higher side spans from the top-left corner down
					// to the line at the right edge, and the lower side from the line down to the
					// bottom-right corner.
					int y=coordinateSystem.YAxis.GetScaleMapper().ToPixel(position.Y);
					lines[0].X=coordRect.Left; lines[0].Y=y;
					lines[1].X=coordRect.Right; lines[1].Y=y;

					if(_highFillColor!=Color.Empty) {
						Vector3 c=new Vector3(coordRect.Right,y,0);
						higherFillingBrush.Color=_highFillColor;
						higherFillingBrush.DrawRectangle(v3,c);
					}
					if(_lowFillColor!=Color.Empty) {
						Vector3 c=new Vector3(coordRect.Left,y,0);
						lowerFillingBrush.Color=_lowFillColor;
						lowerFillingBrush.DrawRectangle(c,v2);
					}
				}
			}
		}
		internal override void Render(Graphics2.DrawingStrategy drawingStrategy) {
			base.Render(drawingStrategy);
			if(lines!=null && lines.Length>1) {
				lock(this) {
					if(myPen!=null) {
						drawingStrategy.DrawLine(myPen,lines,color,lineStyle);
					}

					// The same Empty checks as UpdateUi decide whether each fill is drawn, so a
					// brush is rendered only when its colour was set.
					if(_highFillColor!=Color.Empty) {
						higherFillingBrush.RenderRectangle(drawingStrategy);
					}
					if(_lowFillColor!=Color.Empty) {
						lowerFillingBrush.RenderRectangle(drawingStrategy);
					}
				}
			}
		}
		internal override bool HitTest(Point Location) {
			lock(this) {
				if(lines==null) return false;
				// The hit zone is within 3 pixels of the line; for example, a line at X=100 is hit
				// by X from 98 to 102. Only the movable axis is tested, and a marker that cannot
				// move is never hit.
				if(xPositionMoveable) {
					return (Math.Abs(lines[0].X-Location.X)<3);
				} else if(yPositionMoveable) {
					return (Math.Abs(lines[0].Y-Location.Y)<3);
				} else return false;
			}
		}
		internal override void UpdateParent(Chart parent) {
			Direct3DRenderHost dr=parent.GetDirect3DSupport();

			base.UpdateParent(parent);
			// The old brushes are unregistered before they are replaced, so the disposable list
			// only holds the brushes in use.
			RemoveDisposable(higherFillingBrush);
			RemoveDisposable(lowerFillingBrush);
			higherFillingBrush=new Rendering2.BarPainter(dr.Device());
			lowerFillingBrush=new Rendering2.BarPainter(dr.Device());

			AddDisposable(higherFillingBrush);
			AddDisposable(lowerFillingBrush);

			UpdatePen(parent.GetDirect3DSupport());
		}
		protected override void DoDispose() {
			base.DoDispose();
			myPen=null;
			points=null;
		}
		private void UpdatePen(Direct3DRenderHost dr) {
			lock(this) {
				myPen=dr.GetScaledItem(_width);
			}
			uiChanged=true;
		}
	}
}
