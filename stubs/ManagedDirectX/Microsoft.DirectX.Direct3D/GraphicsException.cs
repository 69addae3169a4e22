// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.GraphicsException (the base of the Direct3D errors; the stand-in Device throws it, as Direct3D does where no device can be created).
namespace Microsoft.DirectX.Direct3D
{
    public class GraphicsException : DirectXException
    {
        public GraphicsException()
        {
        }

        public GraphicsException(string message) : base(message)
        {
        }
    }
}
