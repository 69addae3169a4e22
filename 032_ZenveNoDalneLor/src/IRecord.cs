using System;
using System.ComponentModel;

namespace ZenveNo.DalneLor
{
    // Summary: Represents a stored measurement record.
    public interface IRecord
    {
        // Summary: Gets the id of the measurement module the record was made with.
        string MeasurementId { get; }

        // Summary: Gets the creation time.
        DateTime CreateTime { get; }

        // Summary: Gets the readable result.
        string Summary { get; }

        // Summary: Occurs when the measurement module has been closed.
        event AsyncCompletedEventHandler ViewOrUpdateAsyncCompleted;

        // Summary: Opens the record in its measurement module asynchronously.
        void ViewOrUpdateAsync();
    }
}
