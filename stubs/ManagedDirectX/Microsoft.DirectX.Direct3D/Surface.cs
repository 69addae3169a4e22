// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.Surface (a back buffer part 034 sets
// as render target); it holds nothing.
namespace Microsoft.DirectX.Direct3D
{
    public class Surface
    {
    }
}
