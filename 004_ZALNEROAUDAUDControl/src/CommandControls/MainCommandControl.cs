/*
 * Handles application-wide commands that do not depend on the active test: transferring and
 * exporting, opening the temporary setup, switching which test logic is current, saving or
 * discarding the session, and printing. It has no base class to fall back on, so it returns false
 * for any command it does not recognise, which lets the caller route that command elsewhere. Test
 * switches go through MainLogic.SetCurrentTestLogic, after which CurrentTestLogic refers to the
 * newly selected logic.
 */
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.PrintWizard;

namespace ZALNERO.AUD.AUDControl.CommandControls
{
    public class MainCommandControl
    {
        private readonly MainLogic mainLogic;

        public MainCommandControl(MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;
        }

        /// <summary>
        /// Cases that end in break fall out to the shared return true at the bottom, and cases that
        /// return directly also report true, so only the default case yields false.
        /// </summary>
        public bool ExecuteCommand(CommandIds commandId)
        {
            switch (commandId)
            {
                case CommandIds.TransferSettings:
                    mainLogic.Transfer();
                    return true;
                case CommandIds.ExportAll:
                    mainLogic.ExportAll();
                    return true;
                case CommandIds.OpenTemporarySetup:
                    mainLogic.OpenTemporarySetup();
                    return true;

                // SetCurrentTestLogic must run before InputChannel1 is assigned, because the
                // assignment goes to whatever CurrentTestLogic is at that moment.
                case CommandIds.TonalTest:
                    mainLogic.SetCurrentTestLogic(TestType.Speech);
                    mainLogic.CurrentTestLogic.InputChannel1 = InputChannel.Tone;
                    break;

                // The three tonal commands select the same test and differ only in the
                // InputChannel written to channel 1: Tone, Right or Left.
                case CommandIds.TonalLateralizationRight:
                    mainLogic.SetCurrentTestLogic(TestType.Speech);
                    mainLogic.CurrentTestLogic.InputChannel1 = InputChannel.Right;
                    break;

                case CommandIds.TonalLateralizationLeft:
                    mainLogic.SetCurrentTestLogic(TestType.Speech);
                    mainLogic.CurrentTestLogic.InputChannel1 = InputChannel.Left;
                    break;

                case CommandIds.ToneDecay:
                    mainLogic.SetCurrentTestLogic(TestType.Tone);
                    break;

                case CommandIds.Speech:
                    mainLogic.SetCurrentTestLogic(TestType.Speech);
                    break;

                case CommandIds.Weber:
                    mainLogic.SetCurrentTestLogic(TestType.Weber);
                    break;

                case CommandIds.HLS:
                    mainLogic.SetCurrentTestLogic(TestType.HLS);
                    break;

                case CommandIds.MHA:
                    mainLogic.SetCurrentTestLogic(TestType.MHA);
                    break;

                case CommandIds.MLD:
                    mainLogic.SetCurrentTestLogic(TestType.MLD);
                    break;

                case CommandIds.Knaster:
                    mainLogic.SetCurrentTestLogic(TestType.Knaster);
                    break;

                case CommandIds.QuickSin:
                    mainLogic.SetCurrentTestLogic(TestType.QuickSIN);
                    break;

                case CommandIds.ToneDecayRight:
                    mainLogic.SetCurrentTestLogic(TestType.ToneDecay);
                    return true;

                case CommandIds.SISI:
                    mainLogic.SetCurrentTestLogic(TestType.SISI);
                    break;

                // SaveSession, SaveAndExit and ExitWithoutSave all end by deleting the backup
                // file. They do so after saving the session, exiting through the suite, or
                // clearing the session, respectively.
                case CommandIds.SaveSession:
                    mainLogic.SessionManager.SaveCurrentSession();
                    mainLogic.SessionManager.DeleteBackUpFile();
                    break;

                case CommandIds.SaveAndExit:
                    mainLogic.Suite.SaveAndExit();
                    mainLogic.SessionManager.DeleteBackUpFile();
                    break;

                case CommandIds.ExitWithoutSave:
                    mainLogic.SessionManager.ClearCurrentSession();
                    mainLogic.SessionManager.DeleteBackUpFile();
                    break;

                // The print template comes from the selected session's protocol, so
                // SelectedSession and its Protocol must be non-null when Print is issued.
                case CommandIds.Print:
                    mainLogic.RequestPrint(PrintMode.PreviewAndPrint, mainLogic.SessionManager.SelectedSession.Protocol.PrintTemplateID);
                    break;

                default:
                    return false;
            }
            return true;
        }
    }
}
