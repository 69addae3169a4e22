using ZALNERO.AUD.AUDData;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// The Weber test: a bone tone on the forehead, the operator stores where it was heard.
    /// </summary>
    public class WeberLogic : TestLogicBase
    {
        public WeberLogic(MainLogic mainLogic)
            : base(mainLogic, TestType.Weber)
        {
            // Starts at the protocol's start frequency, not at its first listed frequency.
            Frequency = MainLogic.ProtocolManager.CurrentProtocol.ToneSettings.StartFrequency;
        }

        public void StoreManualThreshold(ThresholdStatus status, bool nextFrequency)
        {
            // The frequency is cast to int for storage, and only channel 1's level is stored.
            MainLogic.SessionManager.CurrentSession.TestDataSet.WeberDataSet.StoreThreshold((int)Frequency, IntensityChannel1, status);
            // The session is backed up after every stored threshold, before any change of
            // frequency.
            MainLogic.SessionManager.BackUpCurrentSession();
            if (nextFrequency)
                NextFrequency();
        }

        public void NextFrequency()
        {
            int next = FrequencyStepper.Next(MainLogic.ProtocolManager.CurrentProtocol.ToneSettings.Frequencies, Frequency);
            // A result of 0 or less keeps the current frequency.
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
