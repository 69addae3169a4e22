using System;

namespace ZenveNo.DalneLor.FileAccess
{
    // Summary: Represents a measurement module.
    public interface IMolm
    {
        // Summary: Gets a value indicating whether the device is currently locked by someone.
        bool Locked { get; }

        // Summary: Occurs when the lock status has been updated.
        event EventHandler<MolmLockStatusEventArgs> LockStatusUpdated;

        // Summary: Occurs when the asynchronous operation has been finished.
        event EventHandler<RunAsyncCompletedEventArgs> RunAsyncCompleted;

        // Summary: Requests the device for locking.
        // Returns: true if lock succeeds, otherwise false.
        bool RequestLock(object requester);

        // Summary: Requests the device for releasing.
        // Returns: true if release succeeds, otherwise false.
        bool RequestRelease(object requester);

        // Summary: Starts running asynchronously.
        void RunAsync();

        // Summary: Cancels the asynchronous operation.
        void Cancel();
    }
}
