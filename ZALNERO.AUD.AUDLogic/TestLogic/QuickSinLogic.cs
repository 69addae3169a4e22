using ZALNERO.AUD.AUDData;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// QuickSIN: sentences in babble at falling signal-to-noise ratios, the key words repeated of
    /// each sentence (0 to 5) counted; stopping stores the list's total.
    /// </summary>
    public class QuickSinLogic : SpeechLogic
    {
        private int totalScore;

        public QuickSinLogic(MainLogic mainLogic)
            : base(mainLogic, TestType.QuickSIN)
        {
        }

        public bool IsRunning { get; private set; }

        public int TotalScore
        {
            get { return totalScore; }
        }

        public void AddScore(int keyWords)
        {
            // Scores given outside a run are dropped. The key-word count is not clamped here.
            if (IsRunning)
                totalScore += keyWords;
        }

        public void Start()
        {
            // Starting again during a run drops the total so far.
            totalScore = 0;
            IsRunning = true;
            WaveLogic.Play();
        }

        public void Stop()
        {
            // Stop without a run stores nothing.
            if (!IsRunning)
                return;
            IsRunning = false;
            WaveLogic.Stop();
            // SNR is 25.5 less the total, e.g. a total of 20 gives 5.5. Each stop stores one list.
            MainLogic.SessionManager.CurrentSession.TestDataSet.QuickSinDataList.Add(new QuickSinData { EarSide = ZALNERO.AUD.AUDCommon.ChannelExtensions.GetEarSide(OutputChannel1), TotalScore = totalScore, SNR = 25.5 - totalScore, CountNormalTracks = 1 });
            MainLogic.SessionManager.BackUpCurrentSession();
        }
    }
}
