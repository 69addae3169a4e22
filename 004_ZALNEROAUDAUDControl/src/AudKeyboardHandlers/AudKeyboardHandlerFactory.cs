/*
 * Picks the keyboard handler for a device by switching on its hardware ID alone and builds that
 * handler with the main logic. Hardware IDs without a case get null, so callers must cope with
 * having no handler.
 */
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware;

namespace ZALNERO.AUD.AUDControl.AudKeyboardHandlers
{
    public static class AudKeyboardHandlerFactory
    {
        public static IAudKeyboardHandler CreateTestLogicKeyboardHandler(TestType testType,
            HardwareId hardwareId,
            MainLogic mainLogic,
            TestLogicBase testLogic)
        {
            // Several hardware revisions fall through to one case and share a single handler
            // class.
            switch (hardwareId)
            {
                case HardwareId.NeptuneRev1:
                case HardwareId.NeptuneRev2:
                    return new NeptuneKeyboardhandler(mainLogic);

                case HardwareId.DaytonaRev1:
                    return new AT235KeyboardHandler(mainLogic);

                case HardwareId.MarsRev1:
                    return new MarsKeyboardhandler(mainLogic);

                // The unit's top level (044) reports every unit but the mobile one as Landetor.
                case HardwareId.LandetorC:
                case HardwareId.LandetorCS:
                case HardwareId.LandetorCs3:
                case HardwareId.Landetor:
                    return new LandetorKeyboardhandler(mainLogic);

                default:
                    // Unsupported hardware yields null rather than an exception.
                    return null;
            }
        }
    }
}
