using System;
using System.Xml.Linq;

namespace ZenveNo.DalneLor.DatabaseAccess
{
    // Summary: Represents an entry in the database.
    public interface IRecordEntry
    {
        // Summary: Gets the creation time.
        DateTime CreateTime { get; }

        // Summary: Gets the measurement data.
        XElement MeasurementData { get; }
    }
}
