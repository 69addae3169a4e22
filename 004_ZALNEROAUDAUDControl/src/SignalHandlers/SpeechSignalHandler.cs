/*
 * Binds a SpeechLogic to the panel: menu button labels and enabled states, HUD style, score, word
 * count and unit labels, and the Sync LED. The constructor labels the last four menu buttons.
 * Activate subscribes to SpeechLogic events and calls each handler at once with the current value,
 * so the panel matches the logic straight away; Deactivate removes the handlers again. Activate
 * stops early when already active, when the hardware is disconnected or there is no LED indicator,
 * and when there are no menu buttons, so each exit skips every subscription after it. The wave
 * player's PlayStateChanged is attached only while a wave input is selected, and it toggles the
 * play and stop buttons.
 */
using System;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDControl.AudLedIndecators;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZALNERO.AUD.AUDLogic.CommonLogic;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.GeneralHardware.Audiometer;

namespace ZALNERO.AUD.AUDControl.SignalHandlers
{
    internal class SpeechSignalHandler : BaseSignalHandler
    {
        private readonly SpeechLogic speechLogic;

        public SpeechSignalHandler(SpeechLogic speechLogic, IGeneralHardware hardware)
            : base(speechLogic, hardware)
        {
            this.speechLogic = speechLogic;
            // Labels are written only when the base class supplies menu buttons. Counting back
            // from numberOfMenubuttons: -1 stop, -2 play, -3 Type, -4 List; -5 later shows the
            // measurement type and button 0 the step size.
            if (menuButtons == null)
            {
                return;
            }
            menuButtonTexts[numberOfMenubuttons - 1] = "stop";
            menuButtonTexts[numberOfMenubuttons - 2] = "play";
            menuButtonTexts[numberOfMenubuttons - 3] = "Type";
            menuButtonTexts[numberOfMenubuttons - 4] = "List";
        }

        #region Overrides of SignalHandlerBase

        public override void Activate()
        {
            // A second Activate while active returns here, so handlers are not attached twice.
            if (active)
            {
                return;
            }
            if (hud != null)
            {
                hud.Style = HudStyle.Speech;
            }
            base.Activate();
            // Without a connection or an LED indicator nothing is attached. Deactivate may then
            // remove handlers that were never added, which does nothing for C# events.
            if (!hardware.Connected || audLedIndicator == null)
            {
                return;
            }
            speechLogic.SyncronModeChanged += SpeechLogicSyncronModeChanged;
            SpeechLogicSyncronModeChanged(speechLogic.SycronMode);
            // Without menu buttons only the Sync LED follows the logic. The menu, wave, step and
            // HUD handlers stay detached, even when a HUD exists.
            if (menuButtons == null)
            {
                return;
            }
            speechLogic.InputChannel1Changed += SpeechLogicInputChannel1Changed;
            SpeechLogicInputChannel1Changed(speechLogic.InputChannel1);
            speechLogic.SpeechMeasurementTypesChanged += SpeechLogicOnSpeechMeasurementTypesChanged;
            SpeechLogicOnSpeechMeasurementTypesChanged(speechLogic.SubMeasurementType,
                                                       speechLogic.SpeechMeasurementType);
            if (speechLogic.WaveLogic != null)
            {
                // SpeechLogicInputChannel1Changed may already have attached it for a wave input,
                // so it is removed first to keep a single subscription.
                speechLogic.WaveLogic.PlayStateChanged -= WaveLogicPlayStateChanged;
                speechLogic.WaveLogic.PlayStateChanged += WaveLogicPlayStateChanged;
            }
            // Like every subscription here, the handler is also called once with the current value
            // to set the initial display.
            speechLogic.IntensityStepChanged += SpeechLogicIntensityStepChanged;
            SpeechLogicIntensityStepChanged(speechLogic.IntensityStep);
            if (hud != null)
            {
                speechLogic.WordcountChagned += SpeechLogicWordcountChagned;
                speechLogic.ScoreChanged += SpeechLogicScoreChanged;
                SpeechLogicWordcountChagned(speechLogic.CurrentSpeechPoint.WordCount);
                SpeechLogicScoreChanged(speechLogic.Score);
                // The filter and level mode handlers are only attached here, and the unit labels
                // are set once with the current values.
                UpdateLowerDescriptorCh1();
                UpdateLoverDescriptorCh2();
                speechLogic.FilterTypeChangedChannel1Event += SpeechLogicOnFilterTypeChangedChannel1Event;
                speechLogic.FilterTypeChangedChannel2Event += SpeechLogicOnFilterTypeChangedChannel2Event;
                speechLogic.LevelModeCh1Changed += SpeechLogicOnLevelModeCh1Changed;
                speechLogic.LevelModeCh2Changed += SpeechLogicOnLevelModeCh2Changed;

            }
        }

        private void SpeechLogicOnLevelModeCh2Changed(LevelMode levelMode)
        {
            UpdateLoverDescriptorCh2();
        }

        private void SpeechLogicOnLevelModeCh1Changed(LevelMode levelMode)
        {
            UpdateLowerDescriptorCh1();
        }

        private void SpeechLogicOnSpeechMeasurementTypesChanged(SubMeasurementTypes subMeasurementType,
                                                                SpeechMeasurementTypes speechMeasurementType)
        {
            // Although default comes first, it is used only for values not listed, and those leave
            // button numberOfMenubuttons - 5 unchanged. OffLine shows the sub-measurement type,
            // and the other listed types show the measurement type itself.
            switch (speechMeasurementType)
            {
                default:
                    return;
                case SpeechMeasurementTypes.OffLine:
                    menuButtons
                        .SetMenuButtonContent(numberOfMenubuttons - 5, subMeasurementType.ToString(),
                                              true);
                    return;
                case SpeechMeasurementTypes.Aided:
                case SpeechMeasurementTypes.Unaided:
                case SpeechMeasurementTypes.RearSpeaker:
                case SpeechMeasurementTypes.OnLine:
                    menuButtons.SetMenuButtonContent(numberOfMenubuttons - 5,
                                                     speechMeasurementType.ToString(), true);
                    return;
            }
        }

        private void SpeechLogicOnFilterTypeChangedChannel2Event(FilterType filterType)
        {
            UpdateLoverDescriptorCh2();
        }

        private void UpdateLoverDescriptorCh2()
        {
            if (hud != null)
            {
                // A free-field equalized HL filter takes priority over the level mode. Otherwise
                // HL shows "HL" and any other level mode shows "SPL"; for example a different
                // filter with level mode SPL gives "SPL".
                hud.LowerDescriptorCh2 = speechLogic.CurrentFilterTypeCh2 == FilterType.FreeFieldEqualizedHL ? "FFeqHL" : ((speechLogic.LevelModeCh2 == LevelMode.HL) ? "HL" : "SPL");
            }
        }

        private void SpeechLogicOnFilterTypeChangedChannel1Event(FilterType filterType)
        {
            UpdateLowerDescriptorCh1();
        }

        private void UpdateLowerDescriptorCh1()
        {
            if (hud != null)
            {
                hud.LowerDescriptorCh1 = speechLogic.CurrentFilterTypeCh1 == FilterType.FreeFieldEqualizedHL ? "FFeqHL" : (speechLogic.LevelModeCh1 == LevelMode.HL) ? "HL" : "SPL";
            }
        }



        /// <summary>
        /// Score and word count write to hud without a check; Activate attaches them only when hud
        /// is not null.
        /// </summary>
        private void SpeechLogicScoreChanged(int score)
        {
            hud.SpeechScore = score;
        }

        private void SpeechLogicWordcountChagned(int wordcount)
        {
            hud.SpeechWordCount = wordcount;
        }


        /// <summary>
        /// Only three step sizes relabel button 0. Any other value leaves it unchanged, whereas the
        /// tone handler throws.
        /// </summary>
        private void SpeechLogicIntensityStepChanged(IntensitySteps intensityStep)
        {
            if (menuButtons != null)
            {
                switch (intensityStep)
                {
                    default:
                        return;
                    case IntensitySteps.SmallStep:
                        menuButtons.SetMenuButtonContent(0, "step1", true);
                        return;
                    case IntensitySteps.Step2:
                        menuButtons.SetMenuButtonContent(0, "step2", true);
                        return;
                    case IntensitySteps.RegularStep:
                        menuButtons.SetMenuButtonContent(0, "step5", true);
                        return;
                }
            }
        }

        /// <summary>
        /// Play and stop are never enabled together: while playing only stop is enabled, and in any
        /// other state only play is.
        /// </summary>
        private void WaveLogicPlayStateChanged(PlayBackState playBackState)
        {

            if (playBackState == PlayBackState.Playing)
            {
                menuButtons.DisableMenuButton(numberOfMenubuttons - 2);
                menuButtons.EnableMenuButton(numberOfMenubuttons - 1);
            }
            else
            {

                menuButtons.EnableMenuButton(numberOfMenubuttons - 2);
                menuButtons.DisableMenuButton(numberOfMenubuttons - 1);

            }
        }

        /// <summary>
        /// A wave input enables List, Type and Play, disables Stop and attaches the play state
        /// handler. Any other input disables all four and detaches that handler.
        /// </summary>
        private void SpeechLogicInputChannel1Changed(InputChannel inputChannel)
        {

            if (inputChannel.IsWave())
            {
                menuButtons.EnableMenuButton(numberOfMenubuttons - 4);
                menuButtons.EnableMenuButton(numberOfMenubuttons - 3);
                menuButtons.EnableMenuButton(numberOfMenubuttons - 2);
                menuButtons.DisableMenuButton(numberOfMenubuttons - 1);
                if (speechLogic.WaveLogic != null)
                {
                    speechLogic.WaveLogic.PlayStateChanged += WaveLogicPlayStateChanged;
                }
            }
            else
            {
                menuButtons.DisableMenuButton(numberOfMenubuttons - 4);
                menuButtons.DisableMenuButton(numberOfMenubuttons - 3);
                menuButtons.DisableMenuButton(numberOfMenubuttons - 2);
                menuButtons.DisableMenuButton(numberOfMenubuttons - 1);
                if (speechLogic.WaveLogic != null)
                {
                    speechLogic.WaveLogic.PlayStateChanged -= WaveLogicPlayStateChanged;
                }
            }
        }






        /// <summary>
        /// Synchronous mode lights the Sync LED fully; otherwise it is switched off.
        /// </summary>
        private void SpeechLogicSyncronModeChanged(bool enabled)
        {
            audLedIndicator.SetLedIndicator((int)Indicator.Sync,
                                            enabled
                                                ? (int) StandardIndicatorState.Full
                                                : (int) StandardIndicatorState.Off);
        }

        public override void Deactivate()
        {
            // The base runs first. Handlers are detached only while the hardware reports
            // connected.
            base.Deactivate();
            if (!hardware.Connected)
            {
                return;
            }
            speechLogic.SyncronModeChanged -= SpeechLogicSyncronModeChanged;
            speechLogic.IntensityStepChanged -= SpeechLogicIntensityStepChanged;

            speechLogic.InputChannel1Changed -= SpeechLogicInputChannel1Changed;

            speechLogic.SpeechMeasurementTypesChanged -= SpeechLogicOnSpeechMeasurementTypesChanged;
            // WaveLogic is read again here, and the play state handler is removed no matter which
            // path attached it.
            if (speechLogic.WaveLogic != null)
            {
                speechLogic.WaveLogic.PlayStateChanged -= WaveLogicPlayStateChanged;
            }
            // The HUD-only handlers are removed under the same hud check that Activate used to add
            // them.
            if (hud != null)
            {
                speechLogic.WordcountChagned -= SpeechLogicWordcountChagned;
                speechLogic.ScoreChanged -= SpeechLogicScoreChanged;
                speechLogic.FilterTypeChangedChannel1Event -= SpeechLogicOnFilterTypeChangedChannel1Event;
                speechLogic.FilterTypeChangedChannel2Event -= SpeechLogicOnFilterTypeChangedChannel2Event;
                speechLogic.LevelModeCh1Changed -= SpeechLogicOnLevelModeCh1Changed;
                speechLogic.LevelModeCh2Changed -= SpeechLogicOnLevelModeCh2Changed;
            }
        }

        #endregion
    }
}
