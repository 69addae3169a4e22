namespace ZenveNo.DalneLor.Data {
    using System.IO;
    using System.Xml.Linq;

    /// <summary>
    /// Reads the measurement data element a measurement module writes and the database stores:
    /// &lt;MeasurementData MeasurementId="..."&gt;&lt;ReadableResult&gt;...&lt;/ReadableResult&gt;...&lt;/MeasurementData&gt;.
    /// A missing attribute or element throws.
    /// </summary>
    internal static class MeasurementDataParser {
        public static string GetMeasurementId(XElement measurementData) {
            return measurementData.Attribute("MeasurementId").Value;
        }

        public static string GetReadableResult(XElement measurementData) {
            return measurementData.Element("ReadableResult").Value;
        }

        /// <summary>
        /// The MeasurementData element under the ClinicalProtocol root of the module's output XML.
        /// </summary>
        public static XElement GetMeasurementData(Stream outputXml) {
            using (outputXml) {
                return XDocument.Load(outputXml).Root.Element("MeasurementData");
            }
        }
    }
}
