// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.Cull enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    public enum Cull
    {
        None = 1
    }
}
