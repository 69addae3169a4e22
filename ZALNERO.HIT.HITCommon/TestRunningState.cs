using System;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// Where a test logic is in its run.
    /// </summary>
    public enum TestRunningState
    {
        NotRunning,
        Started,
        Resumed,
        TestWaiting,
        Stopped,
        Running,
        TestRunning,
        Finished,
        StoppedDone,
        testIsRunning
    }
}
