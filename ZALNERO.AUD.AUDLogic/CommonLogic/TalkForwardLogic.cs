using System;

namespace ZALNERO.AUD.AUDLogic.CommonLogic
{
    /// <summary>
    /// The operator's microphone to the patient and its level in dB.
    /// </summary>
    public class TalkForwardLogic
    {
        private bool enabled;

        public TalkForwardLogic()
        {
            Level = 60;
        }

        public double Level { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value)
                    return;
                enabled = value;
                if (TalkForwardEnabledChanged != null)
                    TalkForwardEnabledChanged(value);
            }
        }

        /// <summary>
        /// The talk-forward microphone's input calibration in dB, set from the settings page.
        /// </summary>
        public double InputCalibration { get; set; }

        public event Action<bool> TalkForwardEnabledChanged;

        /// <summary>
        /// The microphone's level in dB while talk forward is on, for a level bar.
        /// </summary>
        public event Action<double> TalkForwardVumeterData;

        /// <summary>
        /// Passes a measured microphone level to the level bars.
        /// </summary>
        public void OnTalkForwardLevel(double level)
        {
            if (TalkForwardVumeterData != null)
                TalkForwardVumeterData(level);
        }
    }
}
