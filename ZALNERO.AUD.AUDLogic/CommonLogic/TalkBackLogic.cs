using System;

namespace ZALNERO.AUD.AUDLogic.CommonLogic
{
    /// <summary>
    /// Whether the operator hears the patient's microphone.
    /// </summary>
    public class TalkBackLogic
    {
        private bool enabled;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                // The event is raised only on an actual change. Talk-back starts off.
                if (enabled == value)
                    return;
                enabled = value;
                if (TalkBackEnagledChanged != null)
                    TalkBackEnagledChanged(value);
            }
        }

        public event Action<bool> TalkBackEnagledChanged;
    }
}
