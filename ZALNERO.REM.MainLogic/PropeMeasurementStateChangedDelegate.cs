using REMCommon;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The probe placement measurement got ready to read (Prepared) or stopped.
    /// </summary>
    public delegate void PropeMeasurementStateChangedDelegate(TestRunningState state);
}
