using System;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDData;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// The SISI test: a steady tone with small level increments the patient reports. A run
    /// presents 20 increments; each press of the patient's button counts one heard (5 %), and
    /// stopping stores the score of channel 1's ear at the frequency.
    /// </summary>
    public class SISILogic : TestLogicBase
    {
        private const int Increments = 20;
        private int responses;
        private PatientResponse pressed;

        public SISILogic(MainLogic mainLogic)
            : base(mainLogic, TestType.SISI)
        {
            AmPulseLevel = AmPulseLevel.SinAm2db;
            Frequency = MainLogic.ProtocolManager.CurrentProtocol.ToneSettings.StartFrequency;
            PatientResponseChanged += OnPatientResponseChanged;
        }

        public AmPulseLevel AmPulseLevel { get; set; }

        public bool IsRunning { get; private set; }

        public void Start()
        {
            responses = 0;
            IsRunning = true;
            ToneSwitchChannel1 = true;
        }

        public void Stop()
        {
            if (!IsRunning)
                return;
            IsRunning = false;
            ToneSwitchChannel1 = false;
            EarSide earSide = OutputChannel1.GetEarSide();
            MainLogic.SessionManager.CurrentSession.TestDataSet.SisiDataSet.RemoveAll(n => !n.ReadOnly && n.EarSide == earSide && n.Frequency == (int)Frequency);
            MainLogic.SessionManager.CurrentSession.TestDataSet.SisiDataSet.Add(new SISIData { EarSide = earSide, Frequency = (int)Frequency, Score = Math.Min(100, responses * 100 / Increments) });
            MainLogic.SessionManager.BackUpCurrentSession();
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

        /// <summary>
        /// A button newly pressed during a run counts one increment heard.
        /// </summary>
        private void OnPatientResponseChanged(PatientResponse response)
        {
            if (IsRunning && (response & ~pressed) != PatientResponse.None)
                responses++;
            pressed = response;
        }
    }
}
