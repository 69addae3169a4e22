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
        public TargetData(EarSide earSide, List<XYPoint> targetDataList, TargetSettingsCommon targetSettings, int inputLevel, REMTestType testType)
        {
            EarSide = earSide;
            TargetDataList = targetDataList;
            TargetSettings = targetSettings;
            InputLevel = inputLevel;
            TestType = testType;
            TargetType = RecordedMethod.CalculatedTarget;
        }

        public EarSide EarSide { get; private set; }

        public List<XYPoint> TargetDataList { get; set; }

        public TargetSettingsCommon TargetSettings { get; private set; }

        public int InputLevel { get; private set; }

        public REMTestType TestType { get; private set; }

        /// <summary>
        /// A target the user drew himself instead of one from the prescription.
        /// </summary>
        public bool ManualTarget { get; set; }

        /// <summary>
        /// How the target came about: computed from the prescription, or drawn/edited by the user.
        /// </summary>
        public RecordedMethod TargetType { get; set; }

        /// <summary>
        /// The target is not drawn (e.g. a target in SPL while the chart shows HL).
        /// </summary>
        public bool Hide { get; set; }

        /// <summary>
        /// The label of the target curve: the prescription and the input level.
        /// </summary>
        public string TargetHandle()
        {
            string prescription = TargetSettings != null
                ? TargetSettings.FittingPrescriptionType.ToString()
                : TargetType.ToString();
            return prescription + " " + InputLevel.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        public void ClearTargetData()
        {
            TargetDataList.Clear();
        }
    }
}
