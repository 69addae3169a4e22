namespace ZenveNo.UI.CalibrationUi.Properties
{
    /// <summary>
    /// The calibration library's texts. Their resources are not part of the project, so each
    /// text is its key, a neutral placeholder.
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// Each property returns a literal equal to its own name. There is no lookup, so the text
        /// does not depend on the culture.
        /// </summary>
        public static string SaveChanges { get { return "SaveChanges"; } }

        public static string SaveChangesHeader { get { return "SaveChangesHeader"; } }

        public static string ValuesWrittenSuccessfully { get { return "ValuesWrittenSuccessfully"; } }

        public static string OperationSucceeded { get { return "OperationSucceeded"; } }

        public static string ValuesReadSuccessfully { get { return "ValuesReadSuccessfully"; } }

        public static string InvalidFileFormat { get { return "InvalidFileFormat"; } }

        public static string InvalidFileFormatHeader { get { return "InvalidFileFormatHeader"; } }

        /// <summary>
        /// WrongPassword and PasswordsDiffer are shown in message boxes by the password forms when
        /// a check fails.
        /// </summary>
        public static string WrongPassword { get { return "WrongPassword"; } }

        public static string PasswordsDiffer { get { return "PasswordsDiffer"; } }

        public static string InvalidValue { get { return "InvalidValue"; } }

        public static string HardwareCalibrationTitle { get { return "HardwareCalibrationTitle"; } }

        public static string AudiometerCalibrationTitle { get { return "AudiometerCalibrationTitle"; } }

        public static string RemCalibrationTitle { get { return "RemCalibrationTitle"; } }

        public static string HitCalibrationTitle { get { return "HitCalibrationTitle"; } }

        public static string HitPreRecordedDataTitle { get { return "HitPreRecordedDataTitle"; } }

        public static string HardwareTestTitle { get { return "HardwareTestTitle"; } }
    }
}
