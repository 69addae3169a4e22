using System;
using System.ComponentModel;

namespace ZenveNo.DalneLor.FileAccess
{
    // Summary: Provides data for the IMolm.RunAsyncCompleted event.
    public class RunAsyncCompletedEventArgs : AsyncCompletedEventArgs
    {
        public RunAsyncCompletedEventArgs(MolmResult molmResult, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            this.MolmResult = molmResult;
        }

        // Summary: Gets the way the measurement module ended.
        public MolmResult MolmResult { get; private set; }
    }
}
