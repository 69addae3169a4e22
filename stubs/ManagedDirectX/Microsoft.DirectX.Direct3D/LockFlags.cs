// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.LockFlags enum: the members part 034 uses.
namespace Microsoft.DirectX.Direct3D
{
    [System.Flags]
    public enum LockFlags
    {
        NoSystemLock = 2048,
        NoOverwrite = 4096
    }
}
