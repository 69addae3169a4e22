/*
 * Binds a ToneLogic to the panel: step size on button 0, the multi-frequency, high-frequency and
 * masking helper buttons, the sub-measurement label, the HUD frequency and the Sync LED. The
 * constructor names buttons counted back from numberOfMenubuttons. Activate subscribes to
 * ToneLogic events and replays each current value, and Deactivate removes every handler. Unlike
 * the speech handler, Activate does not stop when menu buttons are missing: the button handlers
 * and the HUD frequency handler are each attached under their own null check.
 */
using System;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDControl.AudLedIndecators;
using ZALNERO.AUD.AUDLogic.CommonLogic;
using ZALNERO.AUD.AUDLogic.JumpStrategyBase;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZALNERO.AUD.AUDControl.SignalHandlers
{
    internal class ToneSignalHandler : BaseSignalHandler
    {
        private readonly ToneLogic toneLogic;


        public ToneSignalHandler(ToneLogic toneLogic, IGeneralHardware hardware)
            : base(toneLogic, hardware)
        {
            this.toneLogic = toneLogic;
            if (menuButtons == null)
            {
                return;
            }
            // Positions from the end: -6 Mask Help, -5 Mask Auto, -3 MF, -2 HF, -1 HFz. Slot -4
            // gets no label here; ToneLogicOnSubMeasuermentTypeChanged fills it with the
            // sub-measurement type on activation.
            menuButtonTexts[numberOfMenubuttons - 6] = "Mask Help";
            menuButtonTexts[numberOfMenubuttons - 5] = "Mask Auto";
            menuButtonTexts[numberOfMenubuttons - 3] = "MF";
            menuButtonTexts[numberOfMenubuttons - 2] = "HF";
            menuButtonTexts[numberOfMenubuttons - 1] = "HFz";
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
                hud.Style = HudStyle.Tone;
            }
            base.Activate();
            // Without a connection or an LED indicator no handler is attached.
            if (!hardware.Connected || audLedIndicator == null)
            {
                return;
            }
            toneLogic.SyncronModeChanged += ToneLogicSyncronModeChanged;
            ToneLogicSyncronModeChanged(toneLogic.SycronMode);
            toneLogic.IntensityStepChanged += ToneLogicIntensityStepChanged;
            ToneLogicIntensityStepChanged(toneLogic.IntensityStep);
            // The availability handlers check menuButtons themselves, so they are attached even
            // when there are none.
            toneLogic.MulitFrequencyAvailebliityChagned += ToneLogicMulitFrequencyAvailebliityChagned;
            ToneLogicMulitFrequencyAvailebliityChagned(toneLogic.MultiFrequencyAvailebel);
            toneLogic.HighFrequencyAvaileblityChanged += ToneLogicHighFrequencyAvaileblityChanged;
            ToneLogicHighFrequencyAvaileblityChanged(toneLogic.HighFrequencyAvailebel);
            // These handlers use menuButtons without a check, so they are only attached when it
            // exists.
            if (menuButtons != null)
            {
                toneLogic.MultiFrequencyChanged += ToneLogicOnMultiFrequencyChanged;
                ToneLogicOnMultiFrequencyChanged(toneLogic.MultiFrequency);
                toneLogic.HighFrequencyStateChanged += ToneLogicOnHighFrequencyStateChanged;
                ToneLogicOnHighFrequencyStateChanged(toneLogic.HighFrequencyState);
                toneLogic.InterauralAttenuationLogic.TypeChangedEvent += InterauralAttenuationLogicOnTypeChangedEvent;
                InterauralAttenuationLogicOnTypeChangedEvent(toneLogic.InterauralAttenuationLogic.GetSelectedType);
                toneLogic.SubMeasuermentTypeChanged += ToneLogicOnSubMeasuermentTypeChanged;
                ToneLogicOnSubMeasuermentTypeChanged(toneLogic.SubMeasurementType);
            }
            if (hud != null)
            {
                toneLogic.FrequencyChanged += ToneLogicFrequencyChanged;
                // The logic's frequency is cast to int before it reaches the HUD.
                ToneLogicFrequencyChanged((int) toneLogic.Frequency);
            }
        }

        private void ToneLogicOnSubMeasuermentTypeChanged(SubMeasurementTypes subMeasurementType)
        {
            menuButtons
                    .SetMenuButtonContent(numberOfMenubuttons - 4, subMeasurementType.ToString(),
                                         true);
        }







        /// <summary>
        /// At most one masking button is marked: AutoMask marks -5, MaskingHelp marks -6, and any
        /// other type clears both.
        /// </summary>
        private void InterauralAttenuationLogicOnTypeChangedEvent(MaskingHelperType maskingHelperType)
        {
            menuButtons.MenuButtonActivated(numberOfMenubuttons - 5, maskingHelperType == MaskingHelperType.AutoMask);
            menuButtons.MenuButtonActivated(numberOfMenubuttons - 6,
                                            maskingHelperType == MaskingHelperType.MaskingHelp);
        }

        /// <summary>
        /// HF marks button -2 and HFz marks -1; any other state clears both.
        /// </summary>
        private void ToneLogicOnHighFrequencyStateChanged(HighFrequencyState highFrequencyState)
        {
            menuButtons.MenuButtonActivated(numberOfMenubuttons - 2, highFrequencyState == HighFrequencyState.HF);
            menuButtons.MenuButtonActivated(numberOfMenubuttons - 1, highFrequencyState == HighFrequencyState.HFz);
        }

        private void ToneLogicOnMultiFrequencyChanged(bool enabled)
        {
            menuButtons.MenuButtonActivated(numberOfMenubuttons - 3, enabled);
        }


        private void ToneLogicFrequencyChanged(int frequency)
        {
            hud.Frequency = frequency;
        }

        /// <summary>
        /// Only the HFz button at numberOfMenubuttons - 1 is enabled or disabled here; the HF
        /// button is left as it is.
        /// </summary>
        private void ToneLogicHighFrequencyAvaileblityChanged(bool isAvailebel)
        {
            if (menuButtons == null)
            {
                return;
            }
            if (isAvailebel)
            {
                menuButtons.EnableMenuButton(numberOfMenubuttons - 1);
            }
            else
            {
                menuButtons.DisableMenuButton(numberOfMenubuttons - 1);
            }
        }

        private void ToneLogicMulitFrequencyAvailebliityChagned(bool isAvailebel)
        {
            if (menuButtons == null)
            {
                return;
            }
            if (isAvailebel)
            {
                menuButtons.EnableMenuButton(numberOfMenubuttons - 3);
            }
            else
            {
                menuButtons.DisableMenuButton(numberOfMenubuttons - 3);
            }
        }

        /// <summary>
        /// An unlisted step size throws ArgumentOutOfRangeException. This can also happen inside
        /// Activate, when the current value is replayed.
        /// </summary>
        private void ToneLogicIntensityStepChanged(IntensitySteps intensityStep)
        {
            if (menuButtons != null)
            {
                switch (intensityStep)
                {
                    case IntensitySteps.SmallStep:
                        menuButtons.SetMenuButtonContent(0, "step1", true);
                        break;

                    case IntensitySteps.Step2:
                        menuButtons.SetMenuButtonContent(0, "step2", true);
                        break;

                    case IntensitySteps.RegularStep:
                        menuButtons.SetMenuButtonContent(0, "step5", true);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("intensityStep");
                }
            }
        }

        private void ToneLogicSyncronModeChanged(bool enabled)
        {
            audLedIndicator.SetLedIndicator((int) Indicator.Sync,
                                            enabled
                                                ? (int) StandardIndicatorState.Full
                                                : (int) StandardIndicatorState.Off);
        }

        public override void Deactivate()
        {
            // The base runs first. Handlers are detached only while connected; removing handlers
            // that were never attached, such as the button ones without menu buttons, does
            // nothing.
            base.Deactivate();
            if (!hardware.Connected)
            {
                return;
            }
            // The intensity step and availability handlers are detached here as well.
            toneLogic.SyncronModeChanged -= ToneLogicSyncronModeChanged;
            toneLogic.IntensityStepChanged -= ToneLogicIntensityStepChanged;
            toneLogic.MulitFrequencyAvailebliityChagned -= ToneLogicMulitFrequencyAvailebliityChagned;
            toneLogic.HighFrequencyAvaileblityChanged -= ToneLogicHighFrequencyAvaileblityChanged;
            toneLogic.FrequencyChanged -= ToneLogicFrequencyChanged;
            toneLogic.MultiFrequencyChanged -= ToneLogicOnMultiFrequencyChanged;
            toneLogic.HighFrequencyStateChanged -= ToneLogicOnHighFrequencyStateChanged;
            toneLogic.InterauralAttenuationLogic.TypeChangedEvent -= InterauralAttenuationLogicOnTypeChangedEvent;
            toneLogic.SubMeasuermentTypeChanged -= ToneLogicOnSubMeasuermentTypeChanged;
        }

        #endregion
    }
}
