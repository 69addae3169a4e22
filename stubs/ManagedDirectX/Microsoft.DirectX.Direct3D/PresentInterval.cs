// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.PresentInterval enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    public enum PresentInterval
    {
        Immediate = -2147483648
    }
}
