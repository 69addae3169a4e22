/*
 * Draws the outline of a CalloutShape as one continuous line. UpdatePoints copies the shape's
 * closed outline into a cached point array, and DrawBorder later draws that array in the stored
 * colour while holding a lock on this instance.
 */
using System;
using System.Drawing;
using System.Threading;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

using Rendering.Direct3D;
using ZenveNo.MelleFen;
using Charting.Callouts;
using Graphics2;

namespace Charting.Borders
{
	internal class BorderRenderer : IDisposable
	{
		public Color Color
		{
			get
			{
				return this.color;
			}
			set
			{
				this.color = value;
			}
		}

		public float LineWidth
		{
			get
			{
				return this.line.GetWidth();
			}
		}

		public BorderRenderer(Device device, D3DLineWrapper line, CalloutShape callout)
		{
			this.points = new Vector3[0];
			this.device = device;
			this.callout = callout;
			this.line = line;
		}

		public void UpdatePoints()
		{
			// The callout may replace the array through the ref argument when its length differs
			// from the vertex count, so the field is reassigned here.
			this.callout.GetOutlinePoints(ref this.points);
		}

		public void DrawBorder(DrawingStrategy renderer)
		{
			BorderRenderer monitor;
			Monitor.Enter(monitor = this);
			try
			{
				renderer.DrawLine(this.line, this.points, this.color, LineStyle.Continuous);
			}
			finally
			{
				Monitor.Exit(monitor);
			}
		}

		public void Dispose()
		{
			this.callout.Dispose();
			this.points = null;
		}

		private Device device;

		private CalloutShape callout;

		private Vector3[] points;

		private D3DLineWrapper line;

		private Color color;
	}
}
