// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.Blend enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    public enum Blend
    {
        SourceAlpha = 5,
        InvSourceAlpha = 6
    }
}
