using System.Collections.Generic;

namespace ZenveNo.DalneLor
{
    // Summary: Gives the stored measurement records.
    public interface IRecordRepository
    {
        // Summary: Gets the valid records of the database.
        IList<IRecord> Records { get; }
    }
}
