using System.Collections.Generic;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// A curve that can also be shown as gain: its points minus the input level.
    /// </summary>
    public interface ISupportsGainData
    {
        List<XYPoint> GetGainData();
    }
}
