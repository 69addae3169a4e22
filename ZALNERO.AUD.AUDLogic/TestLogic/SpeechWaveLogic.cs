namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// The speech test's recorded material: which list and which kind of material plays next.
    /// </summary>
    public class SpeechWaveLogic : WavePlaybackLogic
    {
        public int SpeechList { get; private set; }

        public int SpeechType { get; private set; }

        public void NextSpeechList()
        {
            SpeechList++;
        }

        public void NextSpeechType()
        {
            SpeechType++;
        }
    }
}
