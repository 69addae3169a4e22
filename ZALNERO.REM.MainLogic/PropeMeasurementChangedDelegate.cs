using System.Collections.Generic;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// A new reading of the probe placement measurement (success false: no reading).
    /// </summary>
    public delegate void PropeMeasurementChangedDelegate(bool success, List<XYPoint> propeCurve);
}
