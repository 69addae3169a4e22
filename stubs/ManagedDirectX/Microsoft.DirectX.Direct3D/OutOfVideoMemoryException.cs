// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.OutOfVideoMemoryException (too little video memory).
namespace Microsoft.DirectX.Direct3D
{
    public class OutOfVideoMemoryException : GraphicsException
    {
        public OutOfVideoMemoryException()
        {
        }

        public OutOfVideoMemoryException(string message) : base(message)
        {
        }
    }
}
