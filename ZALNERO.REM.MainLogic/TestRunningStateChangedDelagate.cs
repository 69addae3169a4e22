using REMCommon;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// A test started or stopped measuring.
    /// </summary>
    public delegate void TestRunningStateChangedDelagate(TestRunningState state);
}
