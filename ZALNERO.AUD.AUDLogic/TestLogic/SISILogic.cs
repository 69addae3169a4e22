using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// The SISI test: a steady tone with small level increments the patient reports.
    /// </summary>
    public class SISILogic : TestLogicBase
    {
        public SISILogic(MainLogic mainLogic)
            : base(mainLogic, TestType.SISI)
        {
            AmPulseLevel = AmPulseLevel.SinAm2db;
            Frequency = MainLogic.ProtocolManager.CurrentProtocol.ToneSettings.StartFrequency;
        }

        public AmPulseLevel AmPulseLevel { get; set; }

        public bool IsRunning { get; private set; }

        public void Start()
        {
            IsRunning = true;
            ToneSwitchChannel1 = true;
        }

        public void Stop()
        {
            IsRunning = false;
            ToneSwitchChannel1 = false;
        }

        public void NextFrequency()
        {
            int next = FrequencyStepper.Next(MainLogic.ProtocolManager.CurrentProtocol.ToneSettings.Frequencies, Frequency);
            if (next > 0)
                Frequency = next;
        }

        public void PreviousFrequency()
        {
            int previous = FrequencyStepper.Previous(MainLogic.ProtocolManager.CurrentProtocol.ToneSettings.Frequencies, Frequency);
            if (previous > 0)
                Frequency = previous;
        }
    }
}
