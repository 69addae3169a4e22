// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.FillMode enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    public enum FillMode
    {
        Solid = 3
    }
}
