namespace ZenveNo.DalneLor.Data {
    using System.Globalization;
    using System.IO;
    using System.Xml.Linq;
    using ZenveNo.DatabaseInterface;

    /// <summary>
    /// The input XML a measurement module is started with for a stored measurement:
    /// ClinicalProtocol/Measurement with the MeasurementId attribute, MasterData (client and
    /// tester), MeasurementOperation and the MeasurementData element.
    /// </summary>
    internal class InputData {
        private readonly string measurementId;
        private XElement masterData;

        public InputData(string measurementId) {
            this.measurementId = measurementId;
        }

        public MeasurementOperation MeasurementOperation { get; set; }

        public XElement MeasurementData { get; set; }

        /// <summary>
        /// Replaces any earlier master data, so only the last client and tester are kept. The birth
        /// date uses yyyy-MM-dd in the invariant culture so the module reads it the same on any
        /// locale.
        /// </summary>
        public void AppendMasterData(IClient client, string tester) {
            this.masterData = new XElement("MasterData",
                                           new XElement("Client",
                                                        new XElement("FirstName", client.FirstName),
                                                        new XElement("LastName", client.LastName),
                                                        new XElement("BirthDate", client.BirthDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
                                                        new XElement("Gender", client.Gender.ToString())),
                                           new XElement("Tester", tester));
        }

        /// <summary>
        /// The XML document, rewound to its start.
        /// </summary>
        public Stream ToStream() {
            var measurement = new XElement("Measurement", new XAttribute("MeasurementId", this.measurementId));
            if (this.masterData != null) {
                measurement.Add(this.masterData);
            }
            // Always written, unlike master data and measurement data, which are left out when
            // null.
            measurement.Add(new XElement("MeasurementOperation", this.MeasurementOperation.ToString()));
            if (this.MeasurementData != null) {
                // A copy goes into the document, so the caller's element is not attached to it.
                measurement.Add(new XElement(this.MeasurementData));
            }
            var xmlDocument = new XDocument(new XDeclaration("1.0", "utf-8", null), new XElement("ClinicalProtocol", measurement));
            // Not disposed here; the caller owns the returned stream.
            var ms = new MemoryStream();
            xmlDocument.Save(ms);
            // Rewound so the reader starts at the XML declaration; left at the end, a reader would
            // find nothing.
            ms.Position = 0;
            return ms;
        }
    }
}
