using System.Collections.Generic;

namespace ZenveNo.UI.CalibrationUi.HitRem
{
    /// <summary>
    /// The REM calibration: the HitRem calibration values of the unit.
    /// </summary>
    public class RemCalibration : ICalibrationGroup
    {
        /// <summary>
        /// Takes every child of the HitRem calibration node except preRecordedProbeData, which this
        /// group does not show.
        /// </summary>
        private readonly ICalibrationControl[] controls =
            {
                new CalibrationValuesControl(Properties.Resources.RemCalibrationTitle, HitCalibration.HitRemCalibrationPath + "/*[not(self::preRecordedProbeData)]")
            };

        public IEnumerable<ICalibrationControl> Controls
        {
            get { return controls; }
        }

        public override string ToString()
        {
            return Properties.Resources.RemCalibrationTitle;
        }
    }
}
