/*
 * Builds hardware control objects: a device given the link, product id and the calling assembly's
 * product name, or a simulated device with no link.
 */
using ZenveNo.StandardCommunication;
using ZenveNo.HardwareControl;
using CalrodorHardwareControl;
using System.Reflection;

namespace ZALNERO.Landetor.Common.HardwareControl
{
    public static class LandetorControlCreator
    {
        public static IHardwareControl CreateLandetorControl(IStandardCommunication comm, int productId)
        {
            // Indexing [0] throws if the calling assembly has no AssemblyProductAttribute.
            AssemblyProductAttribute result = (AssemblyProductAttribute)Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false)[0];
            return new CalrodorDevice(comm, productId, result.Product);
        }
        public static IHardwareControl CreateSimulatedControl()
        {
            return new CalrodorDevice(null, 0, "");
        }
    }
}
