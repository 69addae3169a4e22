// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.DeviceNotResetException (the device is lost and can be reset).
namespace Microsoft.DirectX.Direct3D
{
    public class DeviceNotResetException : GraphicsException
    {
        public DeviceNotResetException()
        {
        }

        public DeviceNotResetException(string message) : base(message)
        {
        }
    }
}
