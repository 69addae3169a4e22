/*
 * Wraps one stored record entry and lets the external run process view or update its measurement.
 * The constructor parses the entry's measurement XML at once, so an entry that cannot be parsed
 * never becomes a Record. ViewOrUpdateAsync takes the shared lock, writes an update input XML and
 * starts the run. The completion handler then stores any output measurement, raises
 * ViewOrUpdateAsyncCompleted and releases the lock.
 */
namespace ZenveNo.DalneLor {
    using ZenveNo.DalneLor.DatabaseAccess;
    using ZenveNo.DalneLor.Data;
    using ZenveNo.DalneLor.FileAccess;
    using System;
    using System.ComponentModel;
    using System.Xml.Linq;

    internal class Record : IRecord {
        /// <summary>
        /// Static, so every Record instance offers the same object to RequestLock.
        /// </summary>
        private static readonly object locker = new object();
        private readonly IDatabaseManager dbMan;
        private readonly IFileManager fileMan;
        private readonly XElement measurementData;
        private readonly IMolm molm;

        public Record(IDatabaseManager databaseManager, IRecordEntry recordEntry, IFileManager fileManager, IMolm molm) {
            // Any parse failure is rethrown with the exact message "Invalid record.", which
            // RecordRepository matches by text to skip the entry, so the two strings must stay
            // identical.
            try {
                this.MeasurementId = MeasurementDataParser.GetMeasurementId(recordEntry.MeasurementData);
                this.Summary = MeasurementDataParser.GetReadableResult(recordEntry.MeasurementData);
            } catch (Exception) {
                throw new Exception("Invalid record.");
            }
            this.measurementData = recordEntry.MeasurementData;
            this.CreateTime = recordEntry.CreateTime;
            this.dbMan = databaseManager;
            this.fileMan = fileManager;
            this.molm = molm;
        }

        public string MeasurementId { get; private set; }
        public DateTime CreateTime { get; private set; }
        public string Summary { get; private set; }

        public event AsyncCompletedEventHandler ViewOrUpdateAsyncCompleted;

        public void ViewOrUpdateAsync() {
            // When the lock is refused the method does nothing, and no completion event is raised.
            if (this.molm.RequestLock(locker)) {
                var inputData = new InputData(this.MeasurementId);
                inputData.AppendMasterData(this.dbMan.Client, this.dbMan.Tester);
                inputData.MeasurementOperation = MeasurementOperation.Update;
                inputData.MeasurementData = this.measurementData;
                this.fileMan.WriteInputXml(inputData.ToStream());

                // The handler is attached just before RunAsync and detached first thing inside
                // itself, so one subscription serves exactly one run.
                this.molm.RunAsyncCompleted += RunAsyncCompletedHandler;
                this.molm.RunAsync();
            }
        }

        private void RunAsyncCompletedHandler(object _, RunAsyncCompletedEventArgs e) {
            this.molm.RunAsyncCompleted -= RunAsyncCompletedHandler;
            if (e.MolmResult == MolmResult.SuccessfulExit) {
                try {
                    // Only a successful exit reads the output XML back into the database; a
                    // missing output file is ignored, while other exceptions leave the handler
                    // before the event and the release.
                    this.dbMan.Add(MeasurementDataParser.GetMeasurementData(this.fileMan.ReadOutputXml()));
                } catch (System.IO.FileNotFoundException) { }
            }
            if (this.ViewOrUpdateAsyncCompleted != null) {
                this.ViewOrUpdateAsyncCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }

            // Release is requested only after subscribers have been notified; a refused release
            // surfaces as an exception from the handler.
            if (this.molm.RequestRelease(this) == false) {
                throw new Exception("@RunAsyncCompletedHandler");
            }
        }
    }
}
