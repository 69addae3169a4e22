namespace ZenveNo.UI.CalibrationUi
{
    public static class CalibrationModes
    {
        /// <summary>
        /// Where the calibrated unit is reached.
        /// </summary>
        public enum HardwareSource
        {
            LocalSimulated,
            MedicalInterface,
            AffinityLocal,
            AutoDetect,
            Ethernet,
            Rs232
        }
    }
}
