// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.Pool enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    public enum Pool
    {
        Managed = 1
    }
}
