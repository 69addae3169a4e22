using System;
using System.Xml;
using ZenveNo.GeneralHardware;
using ZenveNo.XmlTools;

namespace CalibrationNodes
{
    /// <summary>
    /// Calibration node of the calibration's dates and contact. The last calibration date is set
    /// when the calibration is saved to the unit; the others are edited by the user.
    /// </summary>
    internal class CalibrationInformationNode : ICalibrationNode, ICalibrationInformation
    {
        public string XPath
        {
            get { return "Information"; }
        }

        public ImportExportOption Options
        {
            get { return ImportExportOption.ImportCalibration; }
        }

        public DateTime LastCalibrationDate { get; set; }

        /// <summary>
        /// Today until a calibration says otherwise, so a date picker can show it.
        /// </summary>
        public DateTime NextCalibrationDate { get; set; } = DateTime.Today;

        /// <summary>
        /// Empty, not null, until a calibration names one, as a text box shows it.
        /// </summary>
        public string CalibrationContact { get; set; } = "";

        public void Export(XmlElement node, ImportExportOption options)
        {
            node.AutoGetElement("LastCalibrationDate").InnerText = XmlConvert.ToString(LastCalibrationDate, XmlDateTimeSerializationMode.RoundtripKind);
            node.AutoGetElement("NextCalibrationDate").InnerText = XmlConvert.ToString(NextCalibrationDate, XmlDateTimeSerializationMode.RoundtripKind);
            node.AutoGetElement("CalibrationContact").InnerText = CalibrationContact ?? "";
        }

        /// <summary>
        /// An element the node lacks leaves its value as it is.
        /// </summary>
        public void Import(XmlElement node, ImportExportOption option)
        {
            LastCalibrationDate = ReadDate(node, "LastCalibrationDate", LastCalibrationDate);
            NextCalibrationDate = ReadDate(node, "NextCalibrationDate", NextCalibrationDate);
            CalibrationContact = node.ReadValue("CalibrationContact", CalibrationContact);
        }

        private static DateTime ReadDate(XmlElement node, string name, DateTime defaultValue)
        {
            string dateText = node.ReadValue(name, "");
            return dateText.Length == 0 ? defaultValue : XmlConvert.ToDateTime(dateText, XmlDateTimeSerializationMode.RoundtripKind);
        }
    }
}
