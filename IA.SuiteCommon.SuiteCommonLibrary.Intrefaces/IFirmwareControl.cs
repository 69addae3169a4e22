using System;
using ZenveNo.GeneralHardware;

namespace IA.SuiteCommon.SuiteCommonLibrary.Intrefaces
{
    /// <summary>
    /// Checks and updates the firmware of a device.
    /// </summary>
    public interface IFirmwareControl
    {
        Version MinmumFirmwareVersion(HardwareId hardwareId);

        bool CanUpdateFirmware(HardwareId hardwareId);

        bool UpdateFirmware(HardwareId hardwareId);
    }
}
