namespace ZALNERO.Landetor.Common.Hardware
{
    /// <summary>
    /// Names a program gives the unit's outputs and microphones: the output MPs, the voltage
    /// output, the monitor MP and the talk-back MP.
    /// </summary>
    public static class HardwareNames
    {
        public static string[] OutputMps;

        public static string OutputVoltage;

        public static string MonitorMp;

        public static string TalkBackMp;
    }
}
