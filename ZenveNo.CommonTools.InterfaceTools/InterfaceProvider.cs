using ZenveNo.HardwareControl;

namespace ZenveNo.CommonTools.InterfaceTools
{
    /// <summary>
    /// Hands out the shared interfaces of a device by type: those the unit's control offers
    /// (default(T), null for an interface, for any it does not).
    /// </summary>
    public class InterfaceProvider
    {
        private readonly IHardwareControl hardwareControl;

        public InterfaceProvider(IHardwareControl hardwareControl)
        {
            this.hardwareControl = hardwareControl;
        }

        public T GetInterface<T>()
        {
            return hardwareControl.GetControlInterface<T>();
        }
    }
}
