// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.DeviceLostException (the device was lost).
namespace Microsoft.DirectX.Direct3D
{
    public class DeviceLostException : GraphicsException
    {
        public DeviceLostException()
        {
        }

        public DeviceLostException(string message) : base(message)
        {
        }
    }
}
