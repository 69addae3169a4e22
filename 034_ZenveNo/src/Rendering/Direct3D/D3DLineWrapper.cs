/*
 * Keeps one Direct3D Line at a fixed width for a render host, rebuilding it from the host's
 * current device whenever Reset runs.
 */
namespace Rendering.Direct3D
{
    using Microsoft.DirectX.Direct3D;
    using Direct3DRendering;

    internal class D3DLineWrapper
    {
        private Line line = null;
        private float width = 1f;
        private Direct3DRenderHost host;

        internal D3DLineWrapper(Direct3DRenderHost host, float width)
        {
            this.host = host;
            this.width = width;
            this.Reset();
        }

        internal float GetWidth()
        {
            return this.width;
        }

        internal Line GetLine()
        {
            return this.line;
        }

        /// <summary>
        /// With a device present, a new antialiased line is made with pattern scale 1 and the
        /// stored width; without one, the old line is disposed and GetLine returns null.
        /// </summary>
        internal void Reset()
        {
            if (this.host.Device() != null)
            {
                this.line = new Line(this.host.Device());
                this.line.PatternScale = 1f;
                this.line.Antialias = true;
                this.line.Width = this.width;
            }
            else
            {
                if (this.line != null)
                {
                    this.line.Dispose();
                }
                this.line = null;
            }
        }
    }
}
