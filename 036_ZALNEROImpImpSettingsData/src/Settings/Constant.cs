namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    /// <summary>
    /// Element and property names of the test settings in the protocol XML.
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// The values must match the element names in stored protocols; changing one stops those
        /// values from being read.
        /// </summary>
        public const string AGC = "AGC";
        public const string DisplayAs_0_15 = "DisplayAs_0_15";
        public const string DisplayPositive = "DisplayPositive";
        public const string LevelIncrease = "LevelIncrease";
        public const string ManualIntensitySelection = "ManualIntensitySelection";
        public const string NoPressureCompensation = "NoPressureCompensation";
        public const string ReduceNumberOfGraphsPrinted = "ReduceNumberOfGraphsPrinted";
        public const string ReflexAdvancedSettings = "ReflexAdvancedSettings";
        public const string ReflexAutoSearchTestStopCriteria = "ReflexAutoSearchTestStopCriteria";
        public const string ShowWarningLevel = "ShowWarningLevel";
        public const string StopCriteria = "StopCriteria";
        public const string SubReflexSettingsList = "SubReflexSettingsList";
        /// <summary>
        /// The trailing underscores are in the member names only; the XML names have none.
        /// </summary>
        public const string SubReflexSettings_ = "SubReflexSettings";
        public const string TestDuration = "TestDuration";
        public const string TestStopCriteria = "TestStopCriteria";
        public const string TestViewSettings__ = "TestViewSettings";
    }
}
