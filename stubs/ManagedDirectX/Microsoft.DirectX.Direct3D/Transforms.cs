// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.Transforms (a device's world, view and
// projection matrices), kept as plain values.
namespace Microsoft.DirectX.Direct3D
{
    public class Transforms
    {
        public Matrix World { get; set; }
        public Matrix View { get; set; }
        public Matrix Projection { get; set; }
    }
}
