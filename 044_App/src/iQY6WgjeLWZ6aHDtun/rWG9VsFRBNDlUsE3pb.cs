using System;
using System.Configuration;
using ZenveNo.StandardCommunication;

namespace iQY6WgjeLWZ6aHDtun
{
    /// <summary>
    /// Creates the link to the measuring unit. The link class is named, assembly-qualified, by the
    /// program's setting LandetorCommunication (appSettings of its .config file) and is created
    /// through its parameterless constructor; without the setting this throws, and the device
    /// falls back to a link that finds nothing.
    /// </summary>
    internal static class rWG9VsFRBNDlUsE3pb
    {
        private const string SettingName = "LandetorCommunication";

        public static IStandardCommunication Rjy2MO0SaN(int hardwareType)
        {
            string typeName = ConfigurationManager.AppSettings[SettingName];
            if (string.IsNullOrEmpty(typeName))
            {
                throw new ConfigurationErrorsException(SettingName);
            }
            Type type = Type.GetType(typeName, true);
            return (IStandardCommunication)Activator.CreateInstance(type);
        }
    }
}
