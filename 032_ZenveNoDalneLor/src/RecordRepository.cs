/*
 * Rebuilds the record list from the database entries each time it is read.
 */
namespace ZenveNo.DalneLor {
    using ZenveNo.DalneLor.DatabaseAccess;
    using ZenveNo.DalneLor.FileAccess;
    using System;
    using System.Collections.Generic;

    internal class RecordRepository : IRecordRepository {
        private readonly IDatabaseManager dbMan;
        private readonly IFileManager fileMan;
        private readonly IMolm molm;
        /// <summary>
        /// The same list instance is cleared and refilled on every read of Records, so a list
        /// obtained earlier changes with the next read.
        /// </summary>
        private readonly IList<IRecord> records;

        public RecordRepository(IDatabaseManager databaseManager, IFileManager fileManager, IMolm molm) {
            this.records = new List<IRecord>();
            this.dbMan = databaseManager;
            this.fileMan = fileManager;
            this.molm = molm;
        }

        public IList<IRecord> Records {
            get {
                this.records.Clear();
                foreach (var recordEntry in this.dbMan.RecordEntries) {
                    try {
                        this.records.Add(new Record(this.dbMan, recordEntry, this.fileMan, this.molm));
                    } catch (Exception ex) {
                        // Only the constructor's "Invalid record." failure drops an entry; any
                        // other exception propagates and ends the enumeration.
                        if (ex.Message != "Invalid record.") {
                            throw;
                        }
                    }
                }
                return this.records;
            }
        }
    }
}
