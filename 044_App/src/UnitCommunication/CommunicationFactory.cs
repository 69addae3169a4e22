using ZenveNo.StandardCommunication;

namespace UnitCommunication
{
    /// <summary>
    /// Creates the link to the measuring unit: the project's USB link, which finds the unit's link
    /// through the program's setting LandetorCommunication; without the setting this throws, and the
    /// device falls back to a link that finds nothing.
    /// </summary>
    internal static class CommunicationFactory
    {
        public static IStandardCommunication CreateCommunication(int hardwareType)
        {
            return new ZenveNo.UsbCommunication.UsbCommunication(hardwareType);
        }
    }
}
