// Stand-in for Managed DirectX's Microsoft.DirectX.DirectXException, the base of every DirectX
// error the chart of part 034 catches.
using System;

namespace Microsoft.DirectX
{
    public class DirectXException : Exception
    {
        public DirectXException()
        {
        }

        public DirectXException(string message) : base(message)
        {
        }
    }
}
