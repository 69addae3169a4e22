// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D.Direct3DXException (a D3DX error).
namespace Microsoft.DirectX.Direct3D
{
    public class Direct3DXException : DirectXException
    {
        public Direct3DXException()
        {
        }

        public Direct3DXException(string message) : base(message)
        {
        }
    }
}
