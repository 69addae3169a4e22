namespace ZenveNo.DalneLor.DatabaseAccess {
    using System;
    using System.Xml.Linq;

    /// <summary>
    /// Read-only result of one record file; MeasurementData is null when the record holds no child
    /// element.
    /// </summary>
    internal class RecordEntry : IRecordEntry {
        public RecordEntry(DateTime createTime, XElement measurementData) {
            this.CreateTime = createTime;
            this.MeasurementData = measurementData;
        }

        public DateTime CreateTime { get; private set; }
        public XElement MeasurementData { get; private set; }
    }
}
