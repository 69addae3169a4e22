// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.PrimitiveType enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    public enum PrimitiveType
    {
        LineList = 2,
        LineStrip = 3,
        TriangleList = 4,
        TriangleStrip = 5
    }
}
