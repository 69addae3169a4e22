// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.CreateFlags enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    [System.Flags]
    public enum CreateFlags
    {
        FpuPreserve = 2,
        SoftwareVertexProcessing = 32,
        HardwareVertexProcessing = 64
    }
}
