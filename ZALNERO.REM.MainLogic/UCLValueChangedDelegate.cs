using System.Collections.Generic;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The UCL curve of a test was switched on or off, or its points changed.
    /// </summary>
    public delegate void UCLValueChangedDelegate(bool displayUclCurve, List<XYPoint> uclCurve);
}
