// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.ClearFlags enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    [System.Flags]
    public enum ClearFlags
    {
        Target = 1
    }
}
