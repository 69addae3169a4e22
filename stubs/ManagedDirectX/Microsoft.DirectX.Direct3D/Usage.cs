// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.Usage enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    [System.Flags]
    public enum Usage
    {
        WriteOnly = 8
    }
}
