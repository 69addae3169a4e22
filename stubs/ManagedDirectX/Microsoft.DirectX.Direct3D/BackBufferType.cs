// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.BackBufferType enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    public enum BackBufferType
    {
        Mono = 0
    }
}
