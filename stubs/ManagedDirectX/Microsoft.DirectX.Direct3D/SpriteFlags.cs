// Stand-in for Managed DirectX's D3DX Microsoft.DirectX.Direct3D.SpriteFlags enum.
namespace Microsoft.DirectX.Direct3D
{
    [System.Flags]
    public enum SpriteFlags
    {
        AlphaBlend = 16
    }
}
