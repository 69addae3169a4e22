/*
 * Builds small 2D shapes in the z=0 plane, within -1..1 on x and y, as vertex arrays paired with
 * 16-bit index arrays and a Direct3D primitive type for drawing them. Each static factory calls
 * the private constructor to size the arrays and set the type, then fills or replaces the arrays.
 * Fixed shapes assign literal arrays, while the circle and disc compute points on the unit circle
 * in a loop. Callers read the result through the three accessor methods, which return the internal
 * arrays themselves.
 */
namespace Geometry {
    using System;
    using Microsoft.DirectX.Direct3D;
    using Microsoft.DirectX;

    internal class PrimitiveMesh
    {
        /// <summary>
        /// 构造三角形索引列表
        /// </summary>
        public static PrimitiveMesh CreateQuad()
        {
            // The four corners are top-left, top-right, bottom-left and bottom-right. The
            // triangles (0,1,3) and (0,3,2) split the square along the diagonal from top-left to
            // bottom-right, and both have the same winding.
            PrimitiveMesh retVal = new PrimitiveMesh(4, 6, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleList);
            retVal.vertices = new Vector3[] { new Vector3(-1, 1, 0), new Vector3(1, 1, 0), new Vector3(-1, -1, 0), new Vector3(1, -1, 0) };
                retVal.indices = new short[] {
                                0, 1, 3,
                                0, 3, 2
				        };
            return retVal;
        }

        /// <summary>
        /// 构造三角形
        /// </summary>
        public static PrimitiveMesh CreateTriangle()
        {
            var retVal = new PrimitiveMesh(3, 3, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleList);
            // Point-down triangle made of the two top corners and the bottom middle, listed
            // clockwise when x points right and y points up.
            retVal.vertices = new Vector3[] { new Vector3(-1, 1, 0), new Vector3(1, 1, 0), new Vector3(0, -1, 0) };
                retVal.indices = new short[] {
                                0, 1,2
				        };
            return retVal;
        }
        /// <summary>
        /// 构造三角形（方向变化）
        /// </summary>
        public static PrimitiveMesh CreateFlippedTriangle()
        {
            var retVal = new PrimitiveMesh(3, 3, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleList);
            // Point-up mirror of CreateTriangle, also listed clockwise, so both triangles face the
            // same way.
            retVal.vertices = new Vector3[] { new Vector3(1, -1, 0), new Vector3(-1, -1, 0), new Vector3(0, 1, 0) };
                retVal.indices = new short[] {
                                0, 1,2
				        };
            return retVal;
        }

        /// <summary>
        /// 构造圆形
        /// </summary>
        public static PrimitiveMesh CreateCircleOutline(int vertexnum)
        {
            // Places vertexnum points evenly on the unit circle and joins them with vertexnum line
            // segments of two indices each. vertexnum must be at least 1, because with 0 the
            // arrays are empty and writing vertex 0 throws. Indices are cast to short, so counts
            // above 32767 wrap.
            PrimitiveMesh retVal = new PrimitiveMesh(vertexnum, vertexnum * 2, Microsoft.DirectX.Direct3D.PrimitiveType.LineList);

            int indexnum = 0;
            float angle = 0;
            // Angle step in radians, so point k sits at angle k·2π/vertexnum. For example,
            // vertexnum 4 gives (1,0), (0,1), (-1,0) and (0,-1), up to rounding.
            float increase = (float)(Math.PI * 2 / vertexnum);

            Vector3 vector = new Vector3(0, 0, 0);
            vector.X = (float)Math.Cos(angle);
            vector.Y = (float)Math.Sin(angle);

            int i = 0;
            indexnum = 0;
            // Each pass stores the current point and links it to the next one. The last point is
            // handled after the loop because its segment wraps back to index 0.
            for (; i < vertexnum - 1; i++)
            {
                retVal.vertices[i] = vector;

                //这里是线索引
                retVal.indices[indexnum++] = (short)(i);
                retVal.indices[indexnum++] = (short)(i + 1);

                angle += increase;
                vector.X = (float)Math.Cos(angle);
                vector.Y = (float)Math.Sin(angle);
            }

            // Closes the loop, so for vertexnum 4 the indices end up 0,1, 1,2, 2,3, 3,0.
            retVal.vertices[i] = vector;
            retVal.indices[indexnum++] = (short)(i);
            retVal.indices[indexnum++] = 0;
            return retVal;
        }

        /// <summary>
        /// 构造实心圆形
        /// </summary>
        public static PrimitiveMesh CreateDisc(int vertexnum)
        {
            // Triangle fan made of vertexnum rim points plus one centre vertex stored at index
            // vertexnum, with one triangle (i, i+1, centre) per rim edge. Like the outline, it
            // needs vertexnum to be at least 1.
            PrimitiveMesh retVal = new PrimitiveMesh(vertexnum + 1, vertexnum * 3, Microsoft.DirectX.Direct3D.PrimitiveType.TriangleList);

            float angle = 0;
            float increase = (float)(Math.PI * 2 / vertexnum);

            Vector3 vector = new Vector3(0, 0, 0);
            vector.X = (float)Math.Cos(angle);
            vector.Y = (float)Math.Sin(angle);

            int i = 0, j = 0;
            // Walks the rim the same way as CreateCircleOutline, but each step emits a triangle to
            // the centre instead of a line.
            for (; i < vertexnum - 1; i++)
            {
                retVal.vertices[i] = vector;
                retVal.indices[j++] = (short)(i);
                retVal.indices[j++] = (short)(i + 1);
                retVal.indices[j++] = (short)(vertexnum);
                angle += increase;
                vector.X = (float)Math.Cos(angle);
                vector.Y = (float)Math.Sin(angle);
            }
            // The last triangle wraps to rim point 0, so for vertexnum 4 the indices are 0,1,4,
            // 1,2,4, 2,3,4, 3,0,4.
            retVal.indices[j++] = (short)(i);
            retVal.indices[j++] = 0;
            retVal.indices[j++] = (short)(vertexnum);

            retVal.vertices[i++] = vector;
            // The centre goes last, so the rim keeps indices 0..vertexnum-1 and the fan indices
            // above stay valid.
            retVal.vertices[i] = new Vector3(0, 0, 0);
            return retVal;

        }

        /// <summary>
        /// 构造矩形
        /// </summary>
        public static PrimitiveMesh CreateQuadOutline()
        {
            PrimitiveMesh retVal = new PrimitiveMesh(4, 8, Microsoft.DirectX.Direct3D.PrimitiveType.LineList);
            // The corners go round the square in order, so consecutive pairs, plus 3 back to 0,
            // trace its four edges.
            retVal.vertices = new Vector3[] { new Vector3(-1, 1, 0), new Vector3(1, 1, 0), new Vector3(1, -1, 0), new Vector3(-1, -1, 0) };
            retVal.indices = new short[] {
                                0, 1,
                                1, 2,
                                2, 3,
                                3, 0
				        };
            return retVal;
        }
        /// <summary>
        /// 构造三角形轮廓
        /// </summary>
        public static PrimitiveMesh CreateTriangleOutline()
        {
            PrimitiveMesh retVal = new PrimitiveMesh(3, 6, Microsoft.DirectX.Direct3D.PrimitiveType.LineList);
            retVal.vertices = new Vector3[] { new Vector3(-1, 1, 0), new Vector3(1, 1, 0), new Vector3(0, -1, 0) };
                // Three edges, with the last one closing back to the first corner.
                retVal.indices = new short[] {
                                0, 1,
                                1, 2,
                                2, 0
				        };
            return retVal;
        }
        /// <summary>
        /// 构造三角形轮廓（方向变化）
        /// </summary>
        public static PrimitiveMesh CreateFlippedTriangleOutline()
        {
            PrimitiveMesh retVal = new PrimitiveMesh(3, 6, Microsoft.DirectX.Direct3D.PrimitiveType.LineList);
            // Same edge pairs as CreateTriangleOutline, traced around the point-up triangle.
            retVal.vertices = new Vector3[] { new Vector3(1, -1, 0), new Vector3(-1, -1, 0), new Vector3(0, 1, 0) };
                retVal.indices = new short[] {
                                0, 1,
                                1, 2,
                                2, 0
				        };
            return retVal;
        }
        /// <summary>
        /// 构造矩形对角线
        /// </summary>
        public static PrimitiveMesh CreateCrossedQuad()
        {
            PrimitiveMesh retVal = new PrimitiveMesh(4, 6, Microsoft.DirectX.Direct3D.PrimitiveType.LineList);
            retVal.vertices = new Vector3[] { new Vector3(1, 1, 0), new Vector3(-1, -1, 0), new Vector3(-1, 1, 0), new Vector3(1, -1, 0) };
            // The pairs (0,1) and (2,3) join opposite corners, drawing the two diagonals as an X.
            retVal.indices = new short[] {
                               0,1,2,3
				        };
            return retVal;
        }


        private PrimitiveType primitiveType;

        /// <summary>
        /// 图形类型
        /// </summary>
        public PrimitiveType PrimitiveType()
        {
            return primitiveType;
        }

        private Vector3[] vertices;

        /// <summary>
        /// 点集合
        /// </summary>
        public Vector3[] Vertices()
        {
            return vertices;
        }
        /// <summary>
        /// 点连线索引
        /// </summary>
        public short[] Indices()
        {
            return indices;
        }
        private short[] indices;

        /// <summary>
        /// Only allocates arrays of the given lengths and stores the type. Vertices start at the
        /// origin and indices at zero until a factory fills them.
        /// </summary>
        private PrimitiveMesh(int vertexCount, int indexCount, PrimitiveType type)
        {
            primitiveType = Microsoft.DirectX.Direct3D.PrimitiveType.TriangleList;
            indices = new short[indexCount];
            vertices = new Vector3[vertexCount];
            primitiveType = type;
        }
    }
}
