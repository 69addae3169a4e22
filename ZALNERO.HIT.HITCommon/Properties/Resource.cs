using System.Drawing;

namespace ZALNERO.HIT.HITCommon.Properties
{
    /// <summary>
    /// The HIT module's texts; the resource file is not present, so each text is its key (a neutral placeholder).
    /// </summary>
    public static class Resource
    {
        /// <summary>
        /// The base name is the namespace plus the file name and has to match the embedded
        /// resource's name. The manager is built once and shared by every caller.
        /// </summary>
        private static readonly System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("ZALNERO.HIT.HITCommon.Properties.Resource", typeof(Resource).Assembly);

        /// <summary>
        /// The resources the enum display texts are looked up in (none present: the names show).
        /// </summary>
        public static System.Resources.ResourceManager ResourceManager
        {
            // This always returns the same manager that was built in the static initializer.
            get { return resourceManager; }
        }

        /// <summary>
        /// This entry names a font family rather than a label. Like the rest, it returns its key,
        /// so callers get the text "generalFontFamily" and not a family name.
        /// </summary>
        public static string generalFontFamily
        {
            get { return "generalFontFamily"; }
        }

        /// <summary>
        /// Each property below returns exactly its own name. Renaming a property therefore changes
        /// the text shown on screen, and two properties never share a text.
        /// </summary>
        public static string textChangeCurveColor
        {
            get { return "textChangeCurveColor"; }
        }

        public static string textCoilFullOnGain
        {
            get { return "textCoilFullOnGain"; }
        }

        public static string textCoilHarmonicDistortion
        {
            get { return "textCoilHarmonicDistortion"; }
        }

        public static string textCoilResponseCurve
        {
            get { return "textCoilResponseCurve"; }
        }

        public static string textCurveComment
        {
            get { return "textCurveComment"; }
        }

        /// <summary>
        /// Unit labels start here (dB, Hz, kHz, mA, ms, s, percent). They sit beside axis values,
        /// so each axis shows the identifier, e.g. textHz shows "textHz".
        /// </summary>
        public static string textDB
        {
            get { return "textDB"; }
        }

        public static string textDBGain_N_PA
        {
            get { return "textDBGain_N_PA"; }
        }

        public static string textDBSPL
        {
            get { return "textDBSPL"; }
        }

        public static string textDB_In
        {
            get { return "textDB_In"; }
        }

        public static string textDByN
        {
            get { return "textDByN"; }
        }

        public static string textDate
        {
            get { return "textDate"; }
        }

        public static string textDbGain
        {
            get { return "textDbGain"; }
        }

        public static string textDelete
        {
            get { return "textDelete"; }
        }

        public static string textDeleteAll
        {
            get { return "textDeleteAll"; }
        }

        public static string textDifference
        {
            get { return "textDifference"; }
        }

        public static string textFullOnGain
        {
            get { return "textFullOnGain"; }
        }

        public static string textGain
        {
            get { return "textGain"; }
        }

        public static string textHide
        {
            get { return "textHide"; }
        }

        public static string textHz
        {
            get { return "textHz"; }
        }

        public static string textIn
        {
            get { return "textIn"; }
        }

        public static string textInputLevel
        {
            get { return "textInputLevel"; }
        }

        /// <summary>
        /// The ForDualScreen texts are picked when the module runs on two screens. They still come
        /// back as their own names.
        /// </summary>
        public static string textInputOutputForDualScreen
        {
            get { return "textInputOutputForDualScreen"; }
        }

        public static string textKiloHz
        {
            get { return "textKiloHz"; }
        }

        public static string textMilliAmpere
        {
            get { return "textMilliAmpere"; }
        }

        public static string textMilliAmperePrMeter
        {
            get { return "textMilliAmperePrMeter"; }
        }

        public static string textMilliSecond
        {
            get { return "textMilliSecond"; }
        }

        public static string textOSPL90
        {
            get { return "textOSPL90"; }
        }

        public static string textOut
        {
            get { return "textOut"; }
        }

        public static string textPercentIMD
        {
            get { return "textPercentIMD"; }
        }

        public static string textPercentTHD
        {
            get { return "textPercentTHD"; }
        }

        public static string textResponseGainForDualScreen
        {
            get { return "textResponseGainForDualScreen"; }
        }

        public static string textResponseGainInputOutput
        {
            get { return "textResponseGainInputOutput"; }
        }

        public static string textScreen
        {
            get { return "textScreen"; }
        }

        public static string textSecond
        {
            get { return "textSecond"; }
        }

        /// <summary>
        /// Test titles, one per kind of test. The title a test shows is the property name, so two
        /// test kinds never display the same title.
        /// </summary>
        public static string textTest
        {
            get { return "textTest"; }
        }

        public static string textTestAttackRecoveryTime
        {
            get { return "textTestAttackRecoveryTime"; }
        }

        public static string textTestBatteryDrain
        {
            get { return "textTestBatteryDrain"; }
        }

        public static string textTestDelay
        {
            get { return "textTestDelay"; }
        }

        public static string textTestDirectionality
        {
            get { return "textTestDirectionality"; }
        }

        public static string textTestEquivalentInputNoise
        {
            get { return "textTestEquivalentInputNoise"; }
        }

        public static string textTestGainCurve
        {
            get { return "textTestGainCurve"; }
        }

        public static string textTestHarmonicDistortion
        {
            get { return "textTestHarmonicDistortion"; }
        }

        public static string textTestInputOutput
        {
            get { return "textTestInputOutput"; }
        }

        public static string textTestIntermodulationDistortion
        {
            get { return "textTestIntermodulationDistortion"; }
        }

        public static string textTestPause
        {
            get { return "textTestPause"; }
        }

        public static string textTestReferenceTestGain
        {
            get { return "textTestReferenceTestGain"; }
        }

        public static string textTestResponseCurve
        {
            get { return "textTestResponseCurve"; }
        }

        public static string textTestSingleFrequency
        {
            get { return "textTestSingleFrequency"; }
        }

        /// <summary>
        /// Prompts shown while a test is being set up or run. The text the user reads is the key
        /// itself.
        /// </summary>
        public static string textSetInputToMicrophone
        {
            get { return "textSetInputToMicrophone"; }
        }

        public static string textSetInputToCoil
        {
            get { return "textSetInputToCoil"; }
        }

        public static string textSetFullOnGain
        {
            get { return "textSetFullOnGain"; }
        }

        /// <summary>
        /// Texts for the warning raised during measurement and its Ignore and Stop choices. Each
        /// button shows its property name as its caption.
        /// </summary>
        public static string textWarning
        {
            get { return "textWarning"; }
        }

        public static string textTooMuchNoise
        {
            get { return "textTooMuchNoise"; }
        }

        public static string textIgnore
        {
            get { return "textIgnore"; }
        }

        public static string textStop
        {
            get { return "textStop"; }
        }

        public static string textCurveOutOfLimit
        {
            get { return "textCurveOutOfLimit"; }
        }

        public static string textOk
        {
            get { return "textOk"; }
        }
    }
}
