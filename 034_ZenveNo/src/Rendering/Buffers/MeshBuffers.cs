/*
 * Holds a mesh's position-and-colour vertices and 32-bit indices twice: as plain arrays that
 * derived classes fill, and as Direct3D vertex and index buffers on the device given at
 * construction. A derived class calls EnsureVertexCapacity and EnsureIndexCapacity with the sizes
 * it needs, writes into the arrays, then calls UploadBuffers to copy them to the buffers.
 * Renderers read the arrays, buffers, primitive type and counts through the getters.
 */
using Microsoft.DirectX.Direct3D;
using Rendering.Core;
using System;

namespace Rendering.Buffers
{
    internal abstract class MeshBuffers : IDisposable
    {
        private Microsoft.DirectX.Direct3D.Device device;

        /// <summary>
        /// Set by derived classes; the getters only report these values, and nothing here checks
        /// them against the array lengths.
        /// </summary>
        protected PrimitiveType primitiveType;

        protected int primitiveCount;

        protected CustomVertex.PositionColored[] vertices;

        protected VertexBuffer vertexBuffer;

        protected int indexCount;

        protected int[] indices;

        protected IndexBuffer indexBuffer;

        public MeshBuffers(Microsoft.DirectX.Direct3D.Device device)
        {
            this.device = device;
        }

        internal PrimitiveType GetPrimitiveType()
        {
            return this.primitiveType;
        }

        internal int GetPrimitiveCount()
        {
            return this.primitiveCount;
        }

        internal int GetIndexCount()
        {
            return this.indexCount;
        }

        internal CustomVertex.PositionColored[] GetVertices()
        {
            return this.vertices;
        }

        internal VertexBuffer GetVertexBuffer()
        {
            return this.vertexBuffer;
        }

        internal int[] GetIndices()
        {
            return this.indices;
        }

        internal IndexBuffer GetIndexBuffer()
        {
            return this.indexBuffer;
        }

        /// <summary>
        /// Sets the vertex array to exactly size elements and keeps the vertex buffer in step. The
        /// array is replaced only when its length differs, and a replacement holds default
        /// vertices, so the caller must refill it. The buffer is rebuilt when it is missing, when
        /// it was made on a device other than this.device, or when the size changed.
        /// </summary>
        protected void EnsureVertexCapacity(int size)
        {
            int oldSize;
            lock (this)
            {
                if (this.vertices == null)
                {
                    oldSize = 0;
                }
                else
                {
                    oldSize = this.vertices.Length;
                }
                if (oldSize != size)
                {
                    this.vertices = new CustomVertex.PositionColored[size];
                }
            }
            // Example: array length 4, call with 6: oldSize is 4, a 6-element array is made, the
            // old buffer is disposed and a 6-vertex buffer created. A second call with 6 changes
            // nothing while the buffer's device still matches.
            if (((this.vertexBuffer == null) || (this.device != this.vertexBuffer.Device)) || (size != oldSize))
            {
                if (this.vertexBuffer != null)
                {
                    lock (this.vertexBuffer)
                    {
                        this.vertexBuffer.Dispose();
                        this.vertexBuffer = null;
                    }
                }
                // Size zero or no device leaves vertexBuffer null, which UploadBuffers then skips.
                if ((size != 0) && (this.device != null))
                {
                    this.vertexBuffer = new VertexBuffer(typeof(CustomVertex.PositionColored), size, this.device, PresentDefaults.DefaultUsage, VertexFormats.Position | VertexFormats.Diffuse, PresentDefaults.DefaultPool);
                }
            }
        }

        /// <summary>
        /// Same steps as EnsureVertexCapacity, for the int index array and index buffer.
        /// </summary>
        protected void EnsureIndexCapacity(int size)
        {
            int oldSize;
            lock (this)
            {
                if (this.indices == null)
                {
                    oldSize = 0;
                }
                else
                {
                    oldSize = this.indices.Length;
                }
                if (oldSize != size)
                {
                    this.indices = new int[size];
                }
            }
            if (((this.indexBuffer == null) || (this.device != this.indexBuffer.Device)) || (size != oldSize))
            {
                if (this.indexBuffer != null)
                {
                    lock (this.indexBuffer)
                    {
                        this.indexBuffer.Dispose();
                        this.indexBuffer = null;
                    }
                }
                // Index buffers hold 32-bit values, so a mesh may have more vertices than a 16-bit
                // index could reach.
                if ((size != 0) && (this.device != null))
                {
                    this.indexBuffer = new IndexBuffer(typeof(int), size, this.device, PresentDefaults.DefaultUsage, PresentDefaults.DefaultPool);
                }
            }
        }

        /// <summary>
        /// Copies each whole array into its buffer from offset 0, so it belongs after the arrays
        /// are filled. It skips a side whose array or buffer is missing or already disposed, and
        /// holding the instance lock keeps it from running while an Ensure method swaps an array.
        /// </summary>
        protected void UploadBuffers()
        {
            lock (this)
            {
                if (((this.vertices != null) && (this.vertexBuffer != null)) && !this.vertexBuffer.Disposed)
                {
                    this.vertexBuffer.SetData(this.vertices, 0, PresentDefaults.DefaultLockFlags);
                }
                if (((this.indices != null) && (this.indexBuffer != null)) && !this.indexBuffer.Disposed)
                {
                    this.indexBuffer.SetData(this.indices, 0, PresentDefaults.DefaultLockFlags);
                }
            }
        }

        /// <summary>
        /// Releases index then vertex resources, clearing each array only together with an existing
        /// buffer; the device is kept, so the Ensure methods can build new buffers afterwards.
        /// </summary>
        public void Dispose()
        {
            if (this.indexBuffer != null)
            {
                lock (this.indexBuffer)
                {
                    if (this.indexBuffer != null)
                    {
                        this.indices = null;
                        this.indexBuffer.Dispose();
                        this.indexBuffer = null;
                    }
                }
            }
            if (this.vertexBuffer != null)
            {
                lock (this.vertexBuffer)
                {
                    if (this.vertexBuffer != null)
                    {
                        this.vertices = null;
                        this.vertexBuffer.Dispose();
                        this.vertexBuffer = null;
                    }
                }
            }
        }
    }
}
