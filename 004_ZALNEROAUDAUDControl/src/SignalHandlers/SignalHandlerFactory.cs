/*
 * Chooses the signal handler class for a test type. It fetches that test's logic from MainLogic,
 * casts it to the concrete logic class the handler expects and passes it on with the shared
 * internal hardware. Tone tests on hardware that reports At235 get their own handler. Test types
 * that are not listed fall back to BaseSignalHandler.
 */
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware;

namespace ZALNERO.AUD.AUDControl.SignalHandlers
{
    public static class SignalHandlerFactory
    {
        /// <summary>
        /// create a signal handler according to a testType
        /// </summary>
        public static IAudSignalHandler CreateSignalHandler(TestType testType, MainLogic mainLogic)
        {
            switch (testType)
            {
              
                case TestType.Tone:
                    // The hardware id is asked for on each call, so the handler follows whatever
                    // id the hardware reports when the handler is created.
                    if (mainLogic.InternalHardware.GetInterface<HardwareId>() == HardwareId.At235)
                    {
                        return new AT235ToneSignalHandler((ToneLogic)mainLogic.GetTestLogic(testType), mainLogic.InternalHardware);
                    }
                    return new ToneSignalHandler((ToneLogic) mainLogic.GetTestLogic(testType), mainLogic.InternalHardware);
                case TestType.Speech:
                    // Each cast is a direct cast: a logic object of another class throws
                    // InvalidCastException, while null passes through to the constructor.
                    return new SpeechSignalHandler((SpeechLogic)mainLogic.GetTestLogic(testType), mainLogic.InternalHardware);
                case TestType.Weber:
                    return new WeberSignalHandler((WeberLogic)mainLogic.GetTestLogic(testType), mainLogic.InternalHardware);
                case TestType.TwoChMcl:
                    return new MhaSignalHandler((MasterHearingAidLogic)mainLogic.GetTestLogic(testType), mainLogic.InternalHardware);
                case TestType.HLS:
                    return new HlsSignalHandler((HLSLogic)mainLogic.GetTestLogic(testType), mainLogic.InternalHardware);
                case TestType.QuickSIN:
                    return new QuickSinSignalHandler((QuickSinLogic)mainLogic.GetTestLogic(testType), mainLogic.InternalHardware);
                case TestType.SISI:
                    return new SisiSignalHandler((SISILogic)mainLogic.GetTestLogic(testType), mainLogic.InternalHardware);
                case TestType.MLD:
                    return new MldSignalHandler((MLDLogic )mainLogic.GetTestLogic(testType), mainLogic.InternalHardware);
                default :
                    // Unlisted types get the logic as returned, with no cast.
                    return new BaseSignalHandler(mainLogic.GetTestLogic(testType), mainLogic.InternalHardware);
             }
        }
    }
}
