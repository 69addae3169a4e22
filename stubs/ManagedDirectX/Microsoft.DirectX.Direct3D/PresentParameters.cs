// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.PresentParameters: the plain settings
// part 034 fills before it asks for a device.
namespace Microsoft.DirectX.Direct3D
{
    public class PresentParameters
    {
        public bool Windowed { get; set; }
        public SwapEffect SwapEffect { get; set; }
        public bool EnableAutoDepthStencil { get; set; }
        public DepthFormat AutoDepthStencilFormat { get; set; }
        public PresentInterval PresentationInterval { get; set; }
        public int BackBufferCount { get; set; }
        public int BackBufferWidth { get; set; }
        public int BackBufferHeight { get; set; }
    }
}
