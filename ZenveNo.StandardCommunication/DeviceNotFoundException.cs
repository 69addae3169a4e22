using System;

namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// Thrown when no device is connected or found.
    /// </summary>
    public class DeviceNotFoundException : Exception
    {
        public DeviceNotFoundException()
        {
        }
    }
}
