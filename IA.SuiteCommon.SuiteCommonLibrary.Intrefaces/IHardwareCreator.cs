using ZenveNo.DatabaseInterface;
using ZenveNo.GeneralHardware;

namespace IA.SuiteCommon.SuiteCommonLibrary.Intrefaces
{
    /// <summary>
    /// Creates the hardware object for a device.
    /// </summary>
    public interface IHardwareCreator
    {
        IGeneralHardware CreateHardware(HardwareId hardwareId);

        /// <summary>
        /// Creates the hardware object for an older device that the given module drives through
        /// a serial port.
        /// </summary>
        IGeneralHardware CreateLegacyHardware(HardwareId hardwareId, ModuleId moduleId, int comport);
    }
}
