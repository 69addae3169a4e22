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

        /// <summary>
        /// The gain curve (the same points as GetGainData).
        /// </summary>
        List<XYPoint> GainData { get; }

        /// <summary>
        /// Where the label of the gain curve was moved to (0/0: placed automatically).
        /// </summary>
        XYPoint LabelGainCoordinates { get; set; }
    }
}
