/*
 * Builds and draws a filled rounded rectangle as a Direct3D triangle list. CreateCallout lays out
 * a centre vertex followed by four unit-radius quarter arcs and records which vertices belong to
 * each corner section. FitToRectangle moves each arc to a rectangle corner scaled by Scale, puts
 * the centre vertex in the middle and colours every vertex. DrawFilled uploads and draws the mesh
 * under a lock on the instance, while GetOutlinePoints and ApplyShadow read the same placed
 * vertices.
 */
using System;
using System.Drawing;
using System.Threading;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

using Rendering.Buffers;
using Graphics2;
using Rendering2;

namespace Charting.Callouts
{
	internal class CalloutShape : MeshBuffers
	{
		private CalloutShape(Device device, int vertexCapacity, int indexCapacity, int sectionCount, int pointsPerSection, PrimitiveType shapeType) : base(device)
		{
			this.fillColor = Color.Gray;
			this.EnsureIndexCapacity(indexCapacity);
			this.EnsureVertexCapacity(vertexCapacity);
			this.unitPoints = new Vector3[vertexCapacity];
			this.sections = new int[sectionCount][];
			for (int section = 0; section < sectionCount; section++)
			{
				this.sections[section] = new int[pointsPerSection];
			}
			this.scale = 1f;
			base.primitiveType = shapeType;
		}

		public Color FillColor
		{
			get
			{
				return this.fillColor;
			}
			set
			{
				this.fillColor = value;
			}
		}

		public float Scale
		{
			get
			{
				return this.scale;
			}
			set
			{
				this.scale = value;
			}
		}

		/// <summary>
		/// Vertex 0 is the hub that every triangle shares.
		/// </summary>
		public Vector3 CenterPosition
		{
			get
			{
				return base.vertices[0].Position;
			}
			set
			{
				base.vertices[0].Position = value;
			}
		}

		public void ApplyColor()
		{
			for (int i = 0; i < base.vertices.Length; i++)
			{
				base.vertices[i].Color = this.fillColor.ToArgb();
			}
		}

		/// <summary>
		/// Sections are walked in order, so the points run round the shape corner by corner with Z
		/// forced to 0, and the first point is repeated at the end to close the loop; 4n points
		/// plus that copy fill the array when vertices.Length is the 4n+1 set by CreateCallout.
		/// </summary>
		public void GetOutlinePoints(ref Vector3[] points)
		{
			if (points.Length != base.vertices.Length)
			{
				points = new Vector3[base.vertices.Length];
			}
			int pointIndex = 0;
			for (int section = 0; section < this.sections.Length; section++)
			{
				foreach (int vertexIndex in this.sections[section])
				{
					Microsoft.DirectX.Direct3D.CustomVertex.PositionColored vertex = base.vertices[vertexIndex];
					points[pointIndex++] = new Vector3(vertex.X, vertex.Y, 0f);
				}
			}
			points[pointIndex] = points[0];
		}

		public void PlaceSection(int section, Microsoft.DirectX.Vector3 origin)
		{
			foreach (int vertexIndex in this.sections[section])
			{
				// Scale acts as the corner radius: with scale 4, the unit point (1,0) of a corner
				// at (100,20) lands at (104,20).
				base.vertices[vertexIndex].Position = this.unitPoints[vertexIndex] * this.scale + origin;
			}
		}

		public void CenterOnAverage()
		{
			// Vertex 0 is cleared first, so it adds nothing to the sum, and dividing by Length-1
			// gives the mean of the other vertices.
			base.vertices[0].Position = new Microsoft.DirectX.Vector3(0f, 0f, 0f);
			foreach (Microsoft.DirectX.Direct3D.CustomVertex.PositionColored vertex in base.vertices)
			{
				base.vertices[0].Position += vertex.Position;
			}
			base.vertices[0].Position *= 1f / (base.vertices.Length - 1);
		}

		public void FitToRectangle(Rectangle bounds)
		{
			// With Y growing downward, section 0 runs from (0,-1) to (1,0), which is the top-right
			// corner; the later sections go clockwise through bottom-right, bottom-left and
			// top-left.
			this.PlaceSection(0, new Microsoft.DirectX.Vector3(bounds.Right, bounds.Top, 0f));
			this.PlaceSection(1, new Microsoft.DirectX.Vector3(bounds.Right, bounds.Bottom, 0f));
			this.PlaceSection(2, new Microsoft.DirectX.Vector3(bounds.Left, bounds.Bottom, 0f));
			this.PlaceSection(3, new Microsoft.DirectX.Vector3(bounds.Left, bounds.Top, 0f));
			this.CenterPosition = new Microsoft.DirectX.Vector3(bounds.X + bounds.Width / 2f, bounds.Y + bounds.Height / 2f, 0f);
			this.ApplyColor();
		}

		public void ApplyShadow(BarPainter painter, float size)
		{
			// Starts after the centre vertex with a count of three sections' length, which is 24
			// when n is 8.
			int pointsPerSection = this.sections[1].Length;
			painter.FillShadow(base.vertices, 1, pointsPerSection * 3, size);
		}

		public void DrawFilled(DrawingStrategy renderer)
		{
			CalloutShape monitor;
			Monitor.Enter(monitor = this);
			try
			{
				if (base.indices != null && base.vertices != null)
				{
					base.UploadBuffers();
					// Each triangle uses three indices, so 96 indices give 32 triangles.
					base.primitiveCount = base.indices.Length / 3;
					renderer.DrawVertexes(this);
				}
			}
			finally
			{
				Monitor.Exit(monitor);
			}
		}

		public static CalloutShape CreateCallout(Device device, int pointsPerSection)
		{
			// n points per corner need 4n arc vertices plus the centre, and one triangle per arc
			// vertex; for n = 8 that is 33 vertices and 96 indices.
			CalloutShape result = new CalloutShape(device, 4 * pointsPerSection + 1, 4 * pointsPerSection * 3, 4, pointsPerSection, PrimitiveType.TriangleList);
			result.BuildTriangles(pointsPerSection);
			return result;
		}

		private void BuildTriangles(int pointsPerSection)
		{
			int vertexIndex = 0;
			int indexPosition = 0;
			int section = 0;
			// The first arc starts at -π/2 and each arc spans a quarter turn, so together the four
			// arcs cover the full circle.
			double startAngle = -1.5707963267948966;
			double endAngle = startAngle + 1.5707963267948966;
			base.vertices[vertexIndex++].Position = new Microsoft.DirectX.Vector3(0f, 0f, 0f);
			base.indexCount = 0;
			this.BuildSection(pointsPerSection, ref vertexIndex, ref indexPosition, section, startAngle, endAngle);
			section++;
			startAngle = endAngle;
			endAngle += 1.5707963267948966;
			this.BuildSection(pointsPerSection, ref vertexIndex, ref indexPosition, section, startAngle, endAngle);
			section++;
			startAngle = endAngle;
			endAngle += 1.5707963267948966;
			this.BuildSection(pointsPerSection, ref vertexIndex, ref indexPosition, section, startAngle, endAngle);
			section++;
			startAngle = endAngle;
			endAngle += 1.5707963267948966;
			this.BuildSection(pointsPerSection, ref vertexIndex, ref indexPosition, section, startAngle, endAngle);
			// The final triangle referenced vertex 4n+1, one past the last vertex, so its last
			// index is set to 1 to close the fan onto the first arc vertex.
			base.indices[--indexPosition] = 1;
		}

		private void BuildSection(int pointsPerSection, ref int vertexIndex, ref int indexPosition, int section, double startAngle, double endAngle)
		{
			int first = vertexIndex;
			this.GenerateArcPoints(startAngle, endAngle, pointsPerSection, section, ref vertexIndex);
			int end = vertexIndex;
			int sectionPoint = 0;
			for (int i = first; i < end; i++)
			{
				this.sections[section][sectionPoint++] = i;
				// Arc vertex i forms the triangle (i, centre, i+1). For the last point of a
				// section, i+1 is the first vertex of the next section, so that triangle spans the
				// straight side. Indices are stored as short.
				base.indices[indexPosition++] = (short)i;
				base.indices[indexPosition++] = 0;
				base.indices[indexPosition++] = (short)(i + 1);
				base.indexCount++;
			}
		}

		private void GenerateArcPoints(double startAngle, double endAngle, int pointCount, int section, ref int vertexIndex)
		{
			double angle = startAngle;
			// Dividing by pointCount-1 puts points on both end angles, so adjacent arcs share a
			// unit position, such as (1,0) for sections 0 and 1.
			double step = (endAngle - startAngle) / (pointCount - 1);
			for (int i = 0; i < pointCount; i++)
			{
				double cos = Math.Cos(angle);
				double sin = Math.Sin(angle);
				this.unitPoints[vertexIndex++] = new Microsoft.DirectX.Vector3((float)cos, (float)sin, 0f);
				angle += step;
			}
		}

		private Microsoft.DirectX.Vector3[] unitPoints;

		private int[][] sections;

		private float scale;

		private Color fillColor;
	}
}
