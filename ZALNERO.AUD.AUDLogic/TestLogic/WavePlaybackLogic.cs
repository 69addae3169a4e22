using System;
using ZALNERO.AUD.AUDCommon.Enums;

namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// Playback of a test's wave material and its state.
    /// </summary>
    public class WavePlaybackLogic
    {
        private PlayBackState playBackState = PlayBackState.Stopped;

        public PlayBackState PlayBackState
        {
            get { return playBackState; }
            private set
            {
                // Setting the state it already has raises no event, so a repeated Play or Stop
                // stays silent.
                if (playBackState == value)
                    return;
                // The field is set before the event is raised, so handlers that read PlayBackState
                // see the new value.
                playBackState = value;
                if (PlayStateChanged != null)
                    PlayStateChanged(value);
            }
        }

        public event Action<PlayBackState> PlayStateChanged;

        public void Play()
        {
            PlayBackState = PlayBackState.Playing;
        }

        public void Stop()
        {
            PlayBackState = PlayBackState.Stopped;
        }
    }
}
