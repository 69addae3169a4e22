/*
 * Handles Weber test commands: storing a manual threshold with a chosen ThresholdStatus, deleting
 * stored data for the current frequency, stepping frequency, toggling edit mode and showing
 * results. The delete and threshold placement commands act on the current session's Weber data set
 * rather than on WeberLogic. Other commands go to BaseCommandControl.
 */
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZenveNo.AudiogramSuiteAndModuleInterface;


namespace ZALNERO.AUD.AUDControl.CommandControls
{
    public class WeberCommandControl : BaseCommandControl
    {
        private readonly WeberLogic weberLogic;
        private readonly MainLogic mainLogic;

        public WeberCommandControl(WeberLogic weberLogic, MainLogic mainLogic)
            : base(weberLogic, mainLogic)
        {
            this.weberLogic = weberLogic;
            this.mainLogic = mainLogic;
        }

        public override bool ExecuteCommand(CommandIds commandId)
        {
            switch (commandId)
            {
                // Each store command passes a different ThresholdStatus and always false as the
                // second argument. StoreNoResponse passes NoResponse, StoreAll SameLevel,
                // StoreAllLouder Louder, UnknownShorter UncomfortableLoud, and UnknownQuieter
                // QuieterThanUncomfortableLoud.
                case CommandIds.StoreNoResponse:
                    weberLogic.StoreManualThreshold(ThresholdStatus.NoResponse, false);
                    return true;
                case CommandIds.StoreAll:
                    weberLogic.StoreManualThreshold(ThresholdStatus.SameLevel, false);
                    return true;
                case CommandIds.StoreAllLouder:
                    weberLogic.StoreManualThreshold(ThresholdStatus.Louder, false);
                    return true;
                case CommandIds.UnknownShorter:
                    weberLogic.StoreManualThreshold(ThresholdStatus.UncomfortableLoud, false);
                    return true;
                case CommandIds.UnknownQuieter:
                    weberLogic.StoreManualThreshold(ThresholdStatus.QuieterThanUncomfortableLoud, false);
                    return true;
                // The logic's Frequency is cast to int before being passed to the data set, which
                // takes the frequency as an int.
                case CommandIds.Delete:
                    mainLogic.SessionManager.CurrentSession.TestDataSet.WeberDataSet.RemoveThreshold((int)weberLogic.Frequency);
                    return true;

                case CommandIds.FrequencyDown:
                    weberLogic.NextFrequency();
                    return true;

                case CommandIds.FrequencyUp:
                    weberLogic.PreviousFrequency();
                    return true;

                // ThresholdPlacement calls RemoveCurve instead of RemoveThreshold, with the same
                // int frequency that Delete uses.
                case CommandIds.ThresholdPlacement:
                    mainLogic.SessionManager.CurrentSession.TestDataSet.WeberDataSet.RemoveCurve((int)weberLogic.Frequency);
                    return true;

                // Edit mode is a toggle, so each press flips it.
                case CommandIds.EditMode:
                    weberLogic.EditMode = !weberLogic.EditMode;
                    return true;
                case CommandIds.ShowResults:
                    weberLogic.GUICommandEvents(commandId);
                    return true;

                default:
                    return base.ExecuteCommand(commandId);
            }
        }
    }
}
