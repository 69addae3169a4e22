using System.Collections.Generic;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// A single-frequency measurement started or stopped.
    /// </summary>
    public delegate void SingleFrequencyDelegate(bool started, bool lineGraph, List<XYPoint> input, List<XYPoint> output);
}
