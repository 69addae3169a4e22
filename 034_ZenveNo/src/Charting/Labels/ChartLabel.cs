/*
 * A text label drawn inside a rounded callout that can have a shadow and a border. The constructor
 * builds the callout mesh, a border renderer that reads the callout's outline and a shadow
 * painter, and registers the label for automatic disposal. RenderLabel measures the text and lays
 * out all three parts from the style. RenderContent relays out when the style reports a change,
 * then draws shadow, fill, border and text in that order. While attached to a chart, setting the
 * text relays out with colours, and setting the position relays out without them.
 */
using System;
using System.Drawing;

using Charting.Labels;
using ZenveNo.MelleFen;
using Charting.Styles;
using Charting.Callouts;
using Charting.Borders;
using Direct3DRendering;
using ZenveNo.Logic.Tools;
using Rendering2;
using Rendering.Direct3D;
using Graphics2;

namespace Charting.Labels
{
	internal class ChartLabel : IDisposable
	{
		public LabelStyle Style()
		{
			return this.style;
		}

		public string Text()
		{
			return this.text;
		}

		public void Text(string value)
		{
			this.text = value;
			if (this.Chart != null)
			{
				this.RenderLabel(true, this.Chart.GetActiveRenderer());
			}
		}

		public Point Offset()
		{
			return this.offset;
		}

		public void Position(Point value)
		{
			this.offset = value;
			if (this.Chart == null)
			{
				return;
			}
			this.RenderLabel(false, this.Chart.GetActiveRenderer());
		}

		protected internal ChartLabel(Chart chart, LabelStyle style)
		{
			this.Chart = chart;
			Direct3DRenderHost host = chart.GetDirect3DSupport();
			this.style = (style ?? new LabelStyle(host));
			// Eight points per corner gives a 33-vertex, 96-index mesh.
			this.callout = CalloutShape.CreateCallout(host.Device(), 8);
			D3DLineWrapper line = host.GetScaledItem(1f);
			this.border = new BorderRenderer(host.Device(), line, this.callout);
			this.shadowPainter = new BarPainter(host.Device());
			// The id is kept so that DoDispose can remove this registration.
			this.autoDisposeId = AutoDispose.Add(this);
		}

		internal void RenderLabel(bool refreshColors, DrawingStrategy renderer)
		{
			if (refreshColors)
			{
				this.callout.FillColor = this.style.FillColor;
				this.border.Color = this.style.GetWidgetBorderColor();
				this.shadowPainter.Color = this.style.ShadowColor;
				// CornerRounding becomes the callout's Scale, which is the corner radius.
				this.callout.Scale = (float)this.style.CornerRounding;
			}
			this.textBounds = renderer.MeasureString(this.style.GetFontEntry(), this.text, this.style.GetTextAlignment());
			this.textBounds.Offset(this.offset);
			this.callout.FitToRectangle(this.textBounds);
			if (this.style.ShadowColor != Color.Empty)
			{
				this.shadowPainter.Color = this.style.ShadowColor;
				this.callout.ApplyShadow(this.shadowPainter, this.style.ShadowSize);
			}
			if (this.style.GetWidgetBorderColor() != Color.Empty)
			{
				this.border.Color = this.style.GetWidgetBorderColor();
				this.border.UpdatePoints();
			}
			// FitToRectangle has already coloured the vertices, so this value takes effect at the
			// next fit.
			this.callout.FillColor = this.style.FillColor;
		}

		internal void RenderContent(DrawingStrategy renderer)
		{
			// The flag is cleared so the relayout runs once per style change.
			if (this.style.IsChanged())
			{
				this.RenderLabel(true, renderer);
				this.style.SetChanged(false);
			}
			if (this.style.ShadowColor != Color.Empty)
			{
				this.shadowPainter.Render(renderer);
			}
			if (this.style.FillColor != Color.Empty)
			{
				this.callout.DrawFilled(renderer);
			}
			if (this.style.GetWidgetBorderColor() != Color.Empty)
			{
				this.border.DrawBorder(renderer);
			}
			this.style.DrawText(renderer, this.text, this.textBounds);
		}

		internal void RenderSprite(DrawingStrategy renderer)
		{
			renderer.BeginSprite();
			this.RenderContent(renderer);
			renderer.EndSprite();
		}

		internal Rectangle Bounds
		{
			get
			{
				if (this.Chart == null)
				{
					return default(Rectangle);
				}
				Rectangle result = this.Chart.GetActiveRenderer().MeasureString(this.style.GetFontEntry(), this.text, this.style.GetTextAlignment());
				result.Offset(this.offset);
				// The corner arcs reach CornerRounding past each side of the text rectangle. For
				// example, text 100×20 at (10,5) with rounding 4 gives (6,1) and 108×28; the
				// rounding is truncated to int.
				int cornerRounding = (int)this.style.CornerRounding;
				result.X -= cornerRounding;
				result.Width += cornerRounding * 2;
				result.Y -= cornerRounding;
				result.Height += cornerRounding * 2;
				return result;
			}
		}

		internal int TextWidth()
		{
			if (this.Chart == null)
			{
				return 0;
			}
			return this.Chart.GetActiveRenderer().MeasureString(this.style.GetFontEntry(), this.text, this.style.GetTextAlignment()).Width;
		}

		internal int TextHeight()
		{
			if (this.Chart == null)
			{
				return 0;
			}
			return this.Chart.GetActiveRenderer().MeasureString(this.style.GetFontEntry(), this.text, this.style.GetTextAlignment()).Height;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (this.disposed)
			{
				return;
			}
			// Repeated Dispose calls do nothing after the first. Clearing Chart makes Text and
			// Position skip relayout and makes the measuring members return zero or empty.
			this.DoDispose();
			this.disposed = true;
			this.Chart = null;
		}

		protected virtual void DoDispose()
		{
			AutoDispose.Remove(this.autoDisposeId);
			if (this.shadowPainter != null)
			{
				this.shadowPainter.Dispose();
			}
			this.callout.Dispose();
			this.border.Dispose();
		}

		private string text;

		private Point offset;

		private Rectangle textBounds;

		private readonly CalloutShape callout;

		private readonly BorderRenderer border;

		private readonly BarPainter shadowPainter;

		private LabelStyle style;

		protected Chart Chart;

		private bool disposed;

		private readonly int autoDisposeId;
	}
}
