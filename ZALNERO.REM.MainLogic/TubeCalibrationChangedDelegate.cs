using System.Collections.Generic;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The measured curve of the probe tube of the ear changed.
    /// </summary>
    public delegate void TubeCalibrationChangedDelegate(List<XYPoint> tubeCurve, EarSide earSide);
}
