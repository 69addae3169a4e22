using Audiometer.Device;
using HardwareLocalSettings;
using ZenveNo.GeneralHardware;

namespace ZALNERO.Landetor.Common.Hardware
{
    /// <summary>
    /// Creates the measuring unit's top level. The units share one local settings store, whose
    /// folder is LocalSettingsDirectory.
    /// </summary>
    public static class LandetorHardwareCreator
    {
        public static string LocalSettingsDirectory
        {
            get { return LocalSettings.Instance.LocalSettingsDirectory; }
            set { LocalSettings.Instance.LocalSettingsDirectory = value; }
        }

        /// <summary>
        /// The unit on its USB link.
        /// </summary>
        public static IGeneralHardware CreateHardware()
        {
            return CreateHardware(DeviceId.Landetor);
        }

        public static IGeneralHardware CreateHardware(DeviceId deviceId)
        {
            return new AudiometerDevice((int)deviceId);
        }

        public static IGeneralHardware CreateSimulatedHardware()
        {
            return CreateHardware(DeviceId.Simulated);
        }
    }
}
