/*
 * Creates a UsbCommunication for the given product id and returns it as IStandardCommunication.
 */
using ZenveNo.StandardCommunication;
using ZenveNo.UsbCommunication;
using ZenveNo.CodeDownloader.Common;

namespace ZenveNo.CodeDownloader.Landetor
{
    class HardwareLogic
    {
        internal static IStandardCommunication CreateNewUsbHardware(int productId)
        {
            return new UsbCommunication.UsbCommunication(productId);
        }
    }
}
