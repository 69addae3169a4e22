namespace ZenveNo.DalneLor.FileAccess {
    using System;
    using System.Threading;

    /// <summary>
    /// The measurement module program: one requester at a time holds it, and RunAsync runs it on
    /// a worker thread, raising RunAsyncCompleted there when it has ended.
    /// </summary>
    internal class Molm : IMolm {
        private const int PollMilliseconds = 100;
        private readonly object sync = new object();
        private readonly IProcessAdapter process;
        private readonly IFileManager fileManager;
        private volatile bool cancelRequested;

        public Molm(IProcessAdapter process, IFileManager fileManager) {
            this.process = process;
            this.fileManager = fileManager;
        }

        public bool Locked { get; private set; }

        public event EventHandler<MolmLockStatusEventArgs> LockStatusUpdated;

        public event EventHandler<RunAsyncCompletedEventArgs> RunAsyncCompleted;

        public bool RequestLock(object requester) {
            lock (this.sync) {
                if (this.Locked) {
                    return false;
                }
                this.Locked = true;
            }
            this.OnLockStatusUpdated();
            return true;
        }

        /// <summary>
        /// Releases the lock whoever asks; false when it is not locked.
        /// </summary>
        public bool RequestRelease(object requester) {
            lock (this.sync) {
                if (!this.Locked) {
                    return false;
                }
                this.Locked = false;
            }
            this.OnLockStatusUpdated();
            return true;
        }

        /// <summary>
        /// The output file of an earlier run is deleted first, so only this run's output is read.
        /// An exit code other than 0, a failure to start or a cancel gives WrongfulTermination.
        /// </summary>
        public void RunAsync() {
            this.cancelRequested = false;
            new Thread(() => {
                var result = MolmResult.WrongfulTermination;
                Exception error = null;
                bool cancelled = false;
                try {
                    this.fileManager.DeleteOutputXml();
                    this.process.Start();
                    while (!this.process.WaitForExit(PollMilliseconds)) {
                        if (this.cancelRequested) {
                            this.process.Kill();
                            this.process.WaitForExit(Timeout.Infinite);
                            cancelled = true;
                            break;
                        }
                    }
                    if (!cancelled && this.process.ExitCode == 0) {
                        result = MolmResult.SuccessfulExit;
                    }
                } catch (Exception ex) {
                    error = ex;
                }
                var handler = this.RunAsyncCompleted;
                if (handler != null) {
                    handler(this, new RunAsyncCompletedEventArgs(result, error, cancelled, null));
                }
            }) { IsBackground = true }.Start();
        }

        public void Cancel() {
            this.cancelRequested = true;
        }

        private void OnLockStatusUpdated() {
            var handler = this.LockStatusUpdated;
            if (handler != null) {
                handler(this, new MolmLockStatusEventArgs(this.Locked));
            }
        }
    }
}
