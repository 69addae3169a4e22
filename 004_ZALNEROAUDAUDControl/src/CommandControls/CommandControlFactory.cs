/*
 * Maps each TestType to the command control that handles that test's commands. It fetches the
 * test's logic object from MainLogic and casts it to the concrete logic class that control
 * expects. Each cast relies on MainLogic.GetTestLogic returning the matching logic type for that
 * value; a mismatch would surface here as an InvalidCastException.
 */
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDControl.CommandControls
{
    public static class CommandControlFactory
    {
        /// <summary>
        /// Builds a new control on every call and caches nothing, so the caller owns the returned
        /// instance.
        /// </summary>
        public static BaseCommandControl CreateCommandControl(TestType testType, MainLogic mainLogic)
        {
            switch (testType)
            {
                case TestType.Tone:
                    return new ToneCommandControl((ToneLogic)mainLogic.GetTestLogic(testType), mainLogic);
                case TestType.ToneDecay:
                    return new ToneDecayCommandControl((ToneDecayLogic)mainLogic.GetTestLogic(testType), mainLogic);
                case TestType.Speech:
                    return new SpeechCommandControl((SpeechLogic)mainLogic.GetTestLogic(testType), mainLogic);
                case TestType.MLD:
                    return new MldCommandControl((MLDLogic)mainLogic.GetTestLogic(testType), mainLogic);
                case TestType.Weber:
                    return new WeberCommandControl((WeberLogic)mainLogic.GetTestLogic(testType), mainLogic);
                case TestType.SISI:
                    return new SisiCommandControl((SISILogic)mainLogic.GetTestLogic(testType), mainLogic);
                case TestType.HLS:
                    return new HlsCommandControl((HLSLogic)mainLogic.GetTestLogic(testType), mainLogic);
                case TestType.MHA:
                    return new MhaCommandControl((MasterHearingAidLogic)mainLogic.GetTestLogic(testType), mainLogic);
                case TestType.Knaster:
                    return new KnasterCommandControl((KnasterLogic)mainLogic.GetTestLogic(testType), mainLogic);
                case TestType.QuickSIN:
                    return new QuickSinCommandControl((QuickSinLogic)mainLogic.GetTestLogic(testType), mainLogic);
                // This test type has no command control, so callers receive null and must check
                // for it before dispatching commands.
                case TestType.SpeechInNoiseSinusodial:
                    return null;
                // Any TestType value not listed throws instead of returning null, which keeps null
                // reserved for the sinusoidal speech-in-noise case.
                default:
                    throw new System.ArgumentOutOfRangeException("testType");
            }
        }
    }
}
