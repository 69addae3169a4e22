/*
 * Builds a line mesh by placing one small template mesh at each input point, scaled by a thickness
 * and moved by an offset. The vertex and index arrays come from MeshBuffers and are uploaded once
 * they are filled. BuildLines fills the arrays under a lock on this object, and Accept draws under
 * the same lock. The current color is stored in every vertex.
 */
namespace Rendering.Lines
{
	using System;
	using System.Drawing;
	
	using ZenveNo.GeneralSuiteAndModuleInterface;
	
	using Microsoft.DirectX;
	using Microsoft.DirectX.Direct3D;
	
	using ZenveNo.MelleFen;
	using Rendering.Buffers;
	
	internal class ColoredLineBuffer:MeshBuffers
	{
		int _myIndex;
		Color _color=Color.Empty;

		public Color GetVertexColor() {
			return _color;
		}
		public void SetVertexColor(Color value) {
			_color=value;
		}

		public ColoredLineBuffer(Device dev):base(dev) {
			_color=Color.Empty;
			primitiveType=PrimitiveType.LineList;
		}
		/// <summary>
		/// Указать вершины, выпуклый многоугольник которых составит линию
		/// </summary>
		public void BuildLines(global::Geometry.PrimitiveMesh mesh,float thickness,Vector3[] points, Vector3 thicknessShift) {
			lock(this) {
				this.primitiveType=mesh.PrimitiveType();
				int pointsCount=points.Length;
				Vector3[] wPoints=mesh.Vertices();
				short[] wEnd_Indices=mesh.Indices();
				// Capacity is the number of points times the template size: 10 points with a
				// 4-vertex, 6-index template need 40 vertices and 60 indices. Arrays are
				// reallocated only when their length differs.
				EnsureCapacity(pointsCount*wEnd_Indices.Length,pointsCount*wPoints.Length);

				int vIndex=0;
				//для каждой точки построения 
				thicknessShift*=thickness;
				foreach(Vector3 p in points) {
					foreach(Vector3 v in mesh.Vertices()) {
						Vertex(v*thickness+p+thicknessShift);
					}
					foreach(short s in mesh.Indices()) {
						// Adding vIndex makes each copy of the template point at its own vertices.
						indices[_myIndex++]=s+vIndex;
					}
					vIndex+=wPoints.Length;
				}
				switch(primitiveType) {
					case PrimitiveType.LineStrip: indexCount=_myIndex;break;
					case PrimitiveType.LineList: indexCount=_myIndex/2;break;
					// The index count is divided by vertices per primitive, so 60 TriangleList
					// indices give 20.
					case PrimitiveType.TriangleList: indexCount=_myIndex/3;break;
					default: throw new NotSupportedException();
				}
			}
			UploadBuffers();
		}
		///<summary>Отрисовать ломанную линию</summary>
		public void Accept(Graphics2.DrawingStrategy strategy) {

			lock(this) {
				strategy.DrawVertexes(this); 
			}
		}
		private void EnsureCapacity(int indCount,int vertCount) {
			if(indices==null || indices.Length!=indCount) {
				EnsureIndexCapacity(indCount);
			}
			_myIndex=0;
			if(vertices==null || vertices.Length!=vertCount) {
				EnsureVertexCapacity(vertCount);
			}
			primitiveCount=0;
		}
		private void Vertex(Vector3 v) {
			// primitiveCount is used as the vertex write cursor and is reset in EnsureCapacity.
			vertices[primitiveCount].Position=v;
			// A new color takes effect only on the next BuildLines.
			vertices[primitiveCount].Color=_color.ToArgb();
			primitiveCount+=1;
		}
	}
}
