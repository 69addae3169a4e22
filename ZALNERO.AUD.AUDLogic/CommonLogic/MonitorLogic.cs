using System;

namespace ZALNERO.AUD.AUDLogic.CommonLogic
{
    /// <summary>
    /// Whether the operator listens to channel 1 and channel 2 of a test.
    /// </summary>
    public class MonitorLogic
    {
        private bool channel1Enabled;
        private bool channel2Enabled;

        /// <summary>
        /// Both channels start available but neither is enabled.
        /// </summary>
        public MonitorLogic()
        {
            IsAvailebelChannel1 = true;
            IsAvailebelChannel2 = true;
        }

        /// <summary>
        /// The setters below do not check these flags.
        /// </summary>
        public bool IsAvailebelChannel1 { get; set; }

        public bool IsAvailebelChannel2 { get; set; }

        public bool Channel1Enabled
        {
            get { return channel1Enabled; }
            set
            {
                // Setting the same value again raises no event, so handlers run once for each
                // actual change.
                if (channel1Enabled == value)
                    return;
                channel1Enabled = value;
                if (MonitorChannel1EnabledChanged != null)
                    MonitorChannel1EnabledChanged(value);
            }
        }

        public bool Channel2Enabled
        {
            get { return channel2Enabled; }
            set
            {
                if (channel2Enabled == value)
                    return;
                channel2Enabled = value;
                if (MonitorChannel2EnabledChanged != null)
                    MonitorChannel2EnabledChanged(value);
            }
        }

        public event Action<bool> MonitorChannel1EnabledChanged;

        public event Action<bool> MonitorChannel2EnabledChanged;
    }
}
