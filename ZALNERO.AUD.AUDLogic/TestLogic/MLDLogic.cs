using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.SettingsData;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// The masking-level-difference test: at each of the protocol's four frequencies, the
    /// thresholds of the tone in phase (S0) and out of phase (SPi) in noise in phase, and of the
    /// noise out of phase (NPi).
    /// </summary>
    public class MLDLogic : TestLogicBase
    {
        public MLDLogic(MainLogic mainLogic)
            : base(mainLogic, TestType.MLD)
        {
            Frequency = Frequencies[0];
        }

        public MldSignal MldSignal { get; set; }

        public bool IsRunning { get; private set; }

        private int[] Frequencies
        {
            get
            {
                MLDSetup setup = MainLogic.ProtocolManager.CurrentProtocol.MLDSettings;
                return new[] { setup.TestFrequency1, setup.TestFrequency2, setup.TestFrequency3, setup.TestFrequency4 };
            }
        }

        public void Start()
        {
            IsRunning = true;
            ToneSwitchChannel1 = true;
            ToneSwitchChannel2 = true;
        }

        public void Stop()
        {
            IsRunning = false;
            ToneSwitchChannel1 = false;
            ToneSwitchChannel2 = false;
        }

        public void StoreThreshold()
        {
            MainLogic.SessionManager.CurrentSession.TestDataSet.MLDDataSet.StoreThreshold(Frequency, MldSignal, IntensityChannel1);
            MainLogic.SessionManager.BackUpCurrentSession();
        }

        public void NextFrequency()
        {
            int next = FrequencyStepper.Next(Frequencies, Frequency);
            if (next > 0)
                Frequency = next;
        }

        public void PrevFrequency()
        {
            int previous = FrequencyStepper.Previous(Frequencies, Frequency);
            if (previous > 0)
                Frequency = previous;
        }
    }
}
