using System.Collections.Generic;

namespace ZenveNo.UI.CalibrationUi.Test
{
    /// <summary>
    /// The hardware test: what the connected unit reports of itself.
    /// </summary>
    public class HardwareTest : ICalibrationGroup
    {
        private readonly ICalibrationControl[] controls = { new HardwareTestControl() };

        public IEnumerable<ICalibrationControl> Controls
        {
            get { return controls; }
        }

        public override string ToString()
        {
            return Properties.Resources.HardwareTestTitle;
        }
    }
}
