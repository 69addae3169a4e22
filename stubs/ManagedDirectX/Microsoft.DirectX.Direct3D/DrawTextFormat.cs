// Stand-in for Managed DirectX's D3DX Microsoft.DirectX.Direct3D.DrawTextFormat flags (text
// placement for Font.DrawText).
namespace Microsoft.DirectX.Direct3D
{
    [System.Flags]
    public enum DrawTextFormat
    {
        Center = 1,
        Right = 2,
        VerticalCenter = 4,
        Bottom = 8,
        NoClip = 256
    }
}
