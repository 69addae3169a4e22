// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.DepthFormat enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    public enum DepthFormat
    {
        D16 = 80
    }
}
