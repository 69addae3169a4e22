using System.Collections.Generic;
using REMCommon;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// A target curve of an ear for an input level and a test, with the target settings it was
    /// computed from.
    /// </summary>
    public class TargetData
    {
        public TargetData(EarSide earSide, List<XYPoint> targetDataList, TargetSettings targetSettings, int inputLevel, REMTestType testType)
        {
            EarSide = earSide;
            TargetDataList = targetDataList;
            TargetSettings = targetSettings;
            InputLevel = inputLevel;
            TestType = testType;
        }

        public EarSide EarSide { get; private set; }

        public List<XYPoint> TargetDataList { get; set; }

        public TargetSettings TargetSettings { get; private set; }

        public int InputLevel { get; private set; }

        public REMTestType TestType { get; private set; }

        /// <summary>
        /// A target the user drew himself instead of one from the prescription.
        /// </summary>
        public bool ManualTarget { get; set; }

        public ZenveNo.FittingPrescription.FittingPrescriptionType TargetType
        {
            get { return TargetSettings.FittingPrescriptionSettings.FittingPrescriptionType; }
        }
    }
}
