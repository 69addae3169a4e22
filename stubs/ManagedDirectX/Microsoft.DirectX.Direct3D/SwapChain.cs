// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.SwapChain. It needs a Device, which
// the stand-in never has, so it is never made; the members are there for the chart to compile.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public class SwapChain
    {
        public SwapChain(Device device, PresentParameters presentationParameters)
        {
        }

        public bool Disposed { get { return false; } }

        public Surface GetBackBuffer(int backBuffer, BackBufferType backBufferType)
        {
            return new Surface();
        }

        public void Present(Rectangle sourceRectangle, Rectangle destRectangle, Control overrideWindow)
        {
        }
    }
}
