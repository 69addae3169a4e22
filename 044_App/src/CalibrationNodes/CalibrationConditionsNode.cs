using System.Xml;
using ZenveNo.AudiometerCore.Calibration;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using ZenveNo.XmlTools;

namespace CalibrationNodes
{
    /// <summary>
    /// Calibration node of the conditions the unit was calibrated under (standards and level
    /// settings); an element the node lacks leaves the condition as it is.
    /// </summary>
    internal class CalibrationConditionsNode : ICalibrationNode
    {
        private readonly CalibrationConditions conditions;

        public CalibrationConditionsNode(CalibrationConditions conditions)
        {
            this.conditions = conditions;
        }

        public string XPath
        {
            get { return "Assemblies/Assembly[@Type='Audiometer']/Conditions"; }
        }

        public ImportExportOption Options
        {
            get { return ImportExportOption.ImportCalibration; }
        }

        public void Export(XmlElement node, ImportExportOption options)
        {
            // A null standard is written as an empty element. Import treats empty as absent, so a
            // null is never restored over an existing value.
            node.AutoGetElement("ToneStandard").InnerText = conditions.ToneStandard ?? "";
            node.AutoGetElement("SpeechStandard").InnerText = conditions.SpeechStandard ?? "";
            node.AutoGetElement("CalibrationMethod").InnerText = conditions.CalibrationMethod.ToString();
            node.AutoGetElement("PreferredCalibrationLevel").InnerText = conditions.PreferredCalibrationLevel.ToString();
        }

        public void Import(XmlElement node, ImportExportOption option)
        {
            // An empty or missing standard keeps the current one, so importing can never clear a
            // standard.
            string tone = node.ReadValue("ToneStandard", "");
            if (tone.Length != 0)
            {
                conditions.ToneStandard = tone;
            }
            string speech = node.ReadValue("SpeechStandard", "");
            if (speech.Length != 0)
            {
                conditions.SpeechStandard = speech;
            }
            // The current value is the default, so a missing element keeps the current method and
            // level.
            conditions.CalibrationMethod = node.ReadValue("CalibrationMethod", conditions.CalibrationMethod);
            conditions.PreferredCalibrationLevel = node.ReadValue("PreferredCalibrationLevel", conditions.PreferredCalibrationLevel);
        }
    }
}
