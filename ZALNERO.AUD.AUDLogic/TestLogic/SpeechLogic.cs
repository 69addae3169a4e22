using System;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDData;
using ZALNERO.AUD.SettingsData;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// Speech audiometry: words at channel 1's level, scored word by word, stored as the share of
    /// words repeated.
    /// </summary>
    public class SpeechLogic : TestLogicBase
    {
        private SpeechMeasurementTypes speechMeasurementType = SpeechMeasurementTypes.SpeechRecognitionThreshold;
        private SubMeasurementTypes subMeasurementType = SubMeasurementTypes.NormalMode;
        private LevelMode levelModeCh1 = LevelMode.HL;
        private LevelMode levelModeCh2 = LevelMode.HL;
        private FilterType currentFilterTypeCh1 = FilterType.None;
        private FilterType currentFilterTypeCh2 = FilterType.None;
        private bool sycronMode;
        private int score;

        public SpeechLogic(MainLogic mainLogic)
            : this(mainLogic, TestType.Speech)
        {
        }

        protected SpeechLogic(MainLogic mainLogic, TestType testType)
            : base(mainLogic, testType)
        {
            // WaveLogic and the speech point exist before anything else in the constructor uses
            // them.
            WaveLogic = new SpeechWaveLogic();
            CurrentSpeechPoint = new SpeechPoint();
            InputChannel1 = InputChannel.WavFile;
            THCondition = THCondidtion.Unaided;
            // Needs a current protocol. The start level is truncated and goes through the setter,
            // so it is clamped to -10 to 120 while extended range is off.
            IntensityChannel1 = (int)Protocol.SpeechSettings.StartIntensity;
        }

        public Protocol Protocol
        {
            get { return MainLogic.ProtocolManager.CurrentProtocol; }
        }

        public SpeechWaveLogic WaveLogic { get; private set; }

        public SpeechPoint CurrentSpeechPoint { get; private set; }

        public bool Binaural { get; set; }

        public THCondidtion THCondition { get; set; }

        public bool SycronMode
        {
            get { return sycronMode; }
            set
            {
                // Raised only on an actual change, unlike the level-mode and filter setters below,
                // which raise on every set.
                if (sycronMode == value)
                    return;
                sycronMode = value;
                if (SyncronModeChanged != null)
                    SyncronModeChanged(value);
            }
        }

        public SpeechMeasurementTypes SpeechMeasurementType
        {
            get { return speechMeasurementType; }
            set
            {
                // The measurement-type setters raise on every set, even when the value is
                // unchanged.
                speechMeasurementType = value;
                RaiseMeasurementTypes();
            }
        }

        public SubMeasurementTypes SubMeasurementType
        {
            get { return subMeasurementType; }
            set
            {
                subMeasurementType = value;
                RaiseMeasurementTypes();
            }
        }

        public LevelMode LevelModeCh1
        {
            get { return levelModeCh1; }
            set
            {
                levelModeCh1 = value;
                if (LevelModeCh1Changed != null)
                    LevelModeCh1Changed(value);
            }
        }

        public LevelMode LevelModeCh2
        {
            get { return levelModeCh2; }
            set
            {
                levelModeCh2 = value;
                if (LevelModeCh2Changed != null)
                    LevelModeCh2Changed(value);
            }
        }

        public FilterType CurrentFilterTypeCh1
        {
            get { return currentFilterTypeCh1; }
            set
            {
                currentFilterTypeCh1 = value;
                if (FilterTypeChangedChannel1Event != null)
                    FilterTypeChangedChannel1Event(value);
            }
        }

        public FilterType CurrentFilterTypeCh2
        {
            get { return currentFilterTypeCh2; }
            set
            {
                currentFilterTypeCh2 = value;
                if (FilterTypeChangedChannel2Event != null)
                    FilterTypeChangedChannel2Event(value);
            }
        }

        /// <summary>
        /// The share of the words presented so far that were repeated, in percent.
        /// </summary>
        public int Score
        {
            get { return score; }
        }

        public event Action<bool> SyncronModeChanged;
        public event Action<SubMeasurementTypes, SpeechMeasurementTypes> SpeechMeasurementTypesChanged;
        public event Action<LevelMode> LevelModeCh1Changed;
        public event Action<LevelMode> LevelModeCh2Changed;
        public event Action<FilterType> FilterTypeChangedChannel1Event;
        public event Action<FilterType> FilterTypeChangedChannel2Event;
        public event Action<int> ScoreChanged;
        public event Action<int> WordcountChagned;

        /// <summary>
        /// Counts one word with the phonemes repeated (0 to 3, 3 a whole word).
        /// </summary>
        public void AddWordScore(int phonemesRepeated)
        {
            CurrentSpeechPoint.WordCount++;
            // Each word adds its phonemes over 3, clamped to 0 to 3; 2 phonemes add 0.667.
            CurrentSpeechPoint.Score += Math.Max(0, Math.Min(3, phonemesRepeated)) / 3d;
            // Three words of 3, 2 and 0 phonemes sum to 1.667, so the score is 100 * 1.667 / 3 =
            // 55.6, rounded to 56.
            score = (int)Math.Round(100 * CurrentSpeechPoint.Score / CurrentSpeechPoint.WordCount);
            if (WordcountChagned != null)
                WordcountChagned(CurrentSpeechPoint.WordCount);
            if (ScoreChanged != null)
                ScoreChanged(score);
        }

        /// <summary>
        /// Stores the score at channel 1's level and starts a new count.
        /// </summary>
        public void Store(bool newCount, ThresholdStatus status)
        {
            // Store takes newCount before status; Store2 takes them in the other order.
            StoreScore(OutputChannel1, IntensityChannel1, newCount, status);
        }

        /// <summary>
        /// The same for channel 2.
        /// </summary>
        public void Store2(ThresholdStatus status, bool newCount)
        {
            StoreScore(OutputChannel2, IntensityChannel2, newCount, status);
        }

        private void StoreScore(OutputChannel output, int intensity, bool newCount, ThresholdStatus status)
        {
            // The stored score is the percentage, with the number of words behind it, at the
            // output's ear and conduction.
            SpeechPoint point = MainLogic.SessionManager.CurrentSession.TestDataSet.SpeechDataSet.StoreScore(output.GetEarSide(), output.GetConductionType(),
                speechMeasurementType, intensity, score, CurrentSpeechPoint.WordCount);
            // The status is set on the returned point after it is stored.
            point.Status = status;
            MainLogic.SessionManager.BackUpCurrentSession();
            // Without a new count, words keep adding to the same count, and a later store includes
            // them again.
            if (!newCount)
                return;
            // A fresh point with 0 words. Both events are raised with 0, so displays reset.
            CurrentSpeechPoint = new SpeechPoint();
            score = 0;
            if (ScoreChanged != null)
                ScoreChanged(score);
            if (WordcountChagned != null)
                WordcountChagned(0);
        }

        private void RaiseMeasurementTypes()
        {
            // Both types are sent together, whichever one changed.
            if (SpeechMeasurementTypesChanged != null)
                SpeechMeasurementTypesChanged(subMeasurementType, speechMeasurementType);
        }
    }
}
