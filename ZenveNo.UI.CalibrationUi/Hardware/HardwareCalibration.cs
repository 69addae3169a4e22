using System.Collections.Generic;

namespace ZenveNo.UI.CalibrationUi.Hardware
{
    /// <summary>
    /// The unit's hardware calibration: the conditions it was calibrated under (standards,
    /// method, level).
    /// </summary>
    public class HardwareCalibration : ICalibrationGroup
    {
        private readonly ICalibrationControl[] controls =
            {
                new CalibrationValuesControl(Properties.Resources.HardwareCalibrationTitle, "Assemblies/Assembly[@Type='Audiometer']/Conditions")
            };

        public IEnumerable<ICalibrationControl> Controls
        {
            get { return controls; }
        }

        public override string ToString()
        {
            return Properties.Resources.HardwareCalibrationTitle;
        }
    }
}
