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

        public event Action<bool> TalkForwardEnabledChanged;
    }
}
