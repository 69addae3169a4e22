using System.Collections.Generic;
using System.IO;
using ZenveNo.StandardCommunication;

namespace ZenveNo.UsbCommunication
{
    /// <summary>
    /// The USB link to the units of one product id. Placeholder while the run-time link is written.
    /// </summary>
    public class UsbCommunication : VoidCommunication
    {
        public UsbCommunication(int productId)
        {
        }
    }
}
