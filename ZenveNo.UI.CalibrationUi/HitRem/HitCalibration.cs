using System.Collections.Generic;

namespace ZenveNo.UI.CalibrationUi.HitRem
{
    /// <summary>
    /// The HIT calibration: a page of the HitRem calibration values and a page of the
    /// pre-recorded probe data, each shown when asked for.
    /// </summary>
    public class HitCalibration : ICalibrationGroup
    {
        internal const string HitRemCalibrationPath = "Assemblies/Assembly[@Type='HitRem']/Hardware[@Type='HitRemHearingInstrument']/Calibration";

        private readonly List<ICalibrationControl> controls = new List<ICalibrationControl>();

        public HitCalibration(bool calibrationValues, bool preRecordedData)
        {
            if (calibrationValues)
            {
                controls.Add(new CalibrationValuesControl(Properties.Resources.HitCalibrationTitle, HitRemCalibrationPath + "/*[not(self::preRecordedProbeData)]"));
            }
            if (preRecordedData)
            {
                controls.Add(new CalibrationValuesControl(Properties.Resources.HitPreRecordedDataTitle, HitRemCalibrationPath + "/preRecordedProbeData"));
            }
        }

        public IEnumerable<ICalibrationControl> Controls
        {
            get { return controls; }
        }

        public override string ToString()
        {
            return Properties.Resources.HitCalibrationTitle;
        }
    }
}
