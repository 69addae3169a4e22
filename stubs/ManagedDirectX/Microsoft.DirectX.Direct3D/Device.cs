// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.Device. There is no Direct3D here: the
// constructor always throws a GraphicsException, as Direct3D does where no device can be made, so
// no instance ever exists and the chart of part 034 falls back to its GDI+ renderer. The instance
// members are there only so the chart's Direct3D path compiles.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public class Device : IDisposable
    {
        public Device(int adapter, DeviceType deviceType, Control renderWindow, CreateFlags behaviorFlags, params PresentParameters[] presentationParameters)
        {
            throw new GraphicsException("Direct3D is not available (Managed DirectX stand-in)");
        }

        public event EventHandler DeviceLost;
        public event EventHandler DeviceReset;
        public event EventHandler Disposing;

        public int AvailableTextureMemory { get { return 0; } }
        public Rectangle ScissorRectangle { get; set; }
        public RenderStateManager RenderState { get; } = new RenderStateManager();
        public Transforms Transform { get; } = new Transforms();
        public VertexFormats VertexFormat { get; set; }
        public IndexBuffer Indices { get; set; }

        public bool CheckCooperativeLevel()
        {
            return false;
        }

        public void TestCooperativeLevel()
        {
            throw new DeviceLostException();
        }

        public void Reset(params PresentParameters[] presentationParameters)
        {
            throw new DeviceLostException();
        }

        public void SetRenderTarget(int renderTargetIndex, Surface renderTarget)
        {
        }

        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil)
        {
        }

        public void BeginScene()
        {
        }

        public void EndScene()
        {
        }

        public void SetStreamSource(int streamNumber, VertexBuffer streamData, int offsetInBytes)
        {
        }

        public void DrawPrimitives(PrimitiveType primitiveType, int startVertex, int primitiveCount)
        {
        }

        public void DrawIndexedPrimitives(PrimitiveType primitiveType, int baseVertex, int minVertexIndex, int numVertices, int startIndex, int primCount)
        {
        }

        public void Dispose()
        {
        }
    }
}
