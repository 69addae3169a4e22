namespace ZenveNo.DalneLor.DatabaseAccess {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using ZenveNo.DatabaseInterface;

    /// <summary>
    /// The client's measurement records, one file a record in a folder:
    /// &lt;Record CreateTime="..."&gt; holding the MeasurementData element. Entries come oldest first.
    /// </summary>
    public class DatabaseManager : IDatabaseManager {
        private readonly string folder;

        public DatabaseManager(string folder, IClient client, string tester) {
            this.folder = folder;
            this.Client = client;
            this.Tester = tester;
        }

        public IClient Client { get; private set; }
        public string Tester { get; private set; }

        public IEnumerable<IRecordEntry> RecordEntries {
            get {
                if (!Directory.Exists(this.folder)) {
                    return new IRecordEntry[0];
                }
                // Every read loads all files again. MeasurementData is the record's first child
                // element, or null when it has none.
                return Directory.GetFiles(this.folder, "*.xml")
                    .Select(file => XDocument.Load(file).Root)
                    .Select(record => new RecordEntry(DateTime.Parse(record.Attribute("CreateTime").Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), record.Elements().FirstOrDefault()))
                    .OrderBy(entry => entry.CreateTime)
                    .Cast<IRecordEntry>()
                    .ToList();
            }
        }

        public void Add(XElement measurementData) {
            // Does nothing when the folder already exists.
            Directory.CreateDirectory(this.folder);
            var record = new XElement("Record", new XAttribute("CreateTime", DateTime.Now.ToString("o", CultureInfo.InvariantCulture)), measurementData);
            // A new GUID names each file, so records never overwrite each other; order comes from
            // CreateTime, not the file name.
            record.Save(Path.Combine(this.folder, Guid.NewGuid().ToString("N") + ".xml"));
        }
    }
}
