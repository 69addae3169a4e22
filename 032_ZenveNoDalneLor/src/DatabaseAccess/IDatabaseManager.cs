using System.Collections.Generic;
using System.Xml.Linq;
using ZenveNo.DatabaseInterface;

namespace ZenveNo.DalneLor.DatabaseAccess
{
    // Summary: Represents the database the measurement records are stored in.
    public interface IDatabaseManager
    {
        // Summary: Gets the stored entries.
        IEnumerable<IRecordEntry> RecordEntries { get; }

        // Summary: Gets the client the records belong to.
        IClient Client { get; }

        // Summary: Gets the name of the tester.
        string Tester { get; }

        // Summary: Stores the measurement data as a new entry.
        void Add(XElement measurementData);
    }
}
