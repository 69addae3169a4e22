using System.Collections.Generic;
using ZenveNo.GeneralHardware.Audiometer;

namespace ZenveNo.UI.CalibrationUi.Audiometer
{
    /// <summary>
    /// The audiometer calibration of the given outputs: the level at each transducer and
    /// frequency, and the custom standard.
    /// </summary>
    public class AudiometerCalibration : ICalibrationGroup
    {
        private readonly ICalibrationControl[] controls;

        public AudiometerCalibration(OutputTransducer[] outputTransducers)
        {
            // The transducers only go into the title, joined with ", " through their ToString.
            // They do not narrow the values shown.
            string title = Properties.Resources.AudiometerCalibrationTitle + " (" + string.Join(", ", outputTransducers) + ")";
            // A single control. The XPath union takes both the Calibration and the CustomStandard
            // nodes of the Audiometer assembly.
            controls = new ICalibrationControl[]
                {
                    new CalibrationValuesControl(title, "Assemblies/Assembly[@Type='Audiometer']/Calibration | Assemblies/Assembly[@Type='Audiometer']/CustomStandard")
                };
        }

        public IEnumerable<ICalibrationControl> Controls
        {
            get { return controls; }
        }

        public override string ToString()
        {
            return Properties.Resources.AudiometerCalibrationTitle;
        }
    }
}
