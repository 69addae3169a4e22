// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.VertexFormats enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    [System.Flags]
    public enum VertexFormats
    {
        Position = 2,
        Diffuse = 64
    }
}
