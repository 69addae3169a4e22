namespace ZALNERO.Landetor.Common.Hardware
{
    /// <summary>
    /// Hardware types a unit can be created for; the value is the device's hardware type (0 is
    /// the simulated unit). AffinityLocal uses its own tube calibration instead of the hardware's.
    /// </summary>
    public enum DeviceId
    {
        Simulated = 0,
        Landetor = 1,
        AffinityLocal = 0xA001
    }
}
