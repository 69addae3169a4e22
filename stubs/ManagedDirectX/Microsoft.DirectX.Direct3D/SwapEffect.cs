// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.SwapEffect enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    public enum SwapEffect
    {
        Copy = 3
    }
}
