using System.Collections.Generic;

namespace ZenveNo.UI.CalibrationUi
{
    /// <summary>
    /// A category of calibration pages; ToString gives its caption.
    /// </summary>
    public interface ICalibrationGroup
    {
        IEnumerable<ICalibrationControl> Controls { get; }

        string ToString();
    }
}
