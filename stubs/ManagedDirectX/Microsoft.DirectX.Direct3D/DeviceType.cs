// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.DeviceType enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType
    {
        Hardware = 1
    }
}
