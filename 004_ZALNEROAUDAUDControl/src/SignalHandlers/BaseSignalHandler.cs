using System;
using System.Linq;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDControl.AudLedIndecators;
using ZALNERO.AUD.AUDLogic.CommonLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZALNERO.AUD.AUDControl.SignalHandlers
{
    /// <summary>
    /// Mirrors test-logic state on the device's LEDs, heads-up display and menu buttons. LED index
    /// 0 is extended range, 1 and 2 are monitor channels 1 and 2, 3 is talk-back, 6 and 7 are
    /// presentation state, 8 is pulse type, 9 and 10 are output channels, 11 and 12 are input
    /// channels, and 13 is intensity step.
    /// </summary>
    class BaseSignalHandler : IAudSignalHandler, IDisposable
    {
        private readonly TestLogicBase testLogic;

        protected IAudLedIndicator audLedIndicator;

        protected IGeneralHardware hardware;
        protected IMenuButtons menuButtons;
        protected IHud hud;
        protected readonly string[] menuButtonTexts;
        protected readonly int numberOfMenubuttons;
        /// <summary>
        /// Last patient-response flags seen. They are compared with new values so the HUD only gets
        /// the side that changed.
        /// </summary>
        private PatientResponse patientResponse;
        /// <summary>
        /// Set only after a full Activate and cleared in Deactivate, so subscribing or
        /// unsubscribing twice is skipped.
        /// </summary>
        protected bool active;

        /// <summary>
        /// Constructor
        /// </summary>
        public BaseSignalHandler(TestLogicBase testLogic, IGeneralHardware hardware)
        {
            this.testLogic = testLogic;
            this.hardware = hardware;

            this.audLedIndicator = LedIndecatorFactory.CreateLedIndecater(hardware);

            // A combined device UI supplies both menu buttons and HUD. Without it, a standalone
            // HUD is looked up and there are no menu buttons.
            IDeviceUi deviceUi = hardware.GetInterface<IDeviceUi>();
            if (deviceUi != null)
            {
                menuButtons = deviceUi.MenuButtons;
                hud = deviceUi.Hud;
            }
            else
            {
                hud = hardware.GetInterface<IHud>();
            }

            if (menuButtons != null)
            {
                numberOfMenubuttons = menuButtons.MenuItemCount;
                menuButtonTexts = new string[numberOfMenubuttons];
                // The loop stops one short, so the last slot stays null. Without menu buttons the
                // array itself is null and is never used.
                for (int i = 0; i < numberOfMenubuttons - 1; i++)
                    menuButtonTexts[i] = "";
            }

            if (hud != null) hud.Shown = true;
        }

        /// <summary>
        /// Activates the signal handler.
        /// </summary>
        public virtual void Activate()
        {
            // Nothing is subscribed while the hardware is disconnected, without an LED indicator,
            // or when already active.
            if (!hardware.Connected || audLedIndicator == null || active) return;

            // Subscribe TestLogic events
            testLogic.OutputChannel1Changed += TestLogicOutputChannel1Changed;
            testLogic.OutputChannel2Changed += TestLogicOutputChannel2Changed;
            testLogic.PresentationStateChannel1Change += TestLogicPresentationStateChannel1Change;
            testLogic.PresentationStateChannel2Change += TestLogicPresentationStateChannel2Change;

            if (testLogic.MonitorLogic != null)
            {
                testLogic.MonitorLogic.MonitorChannel1EnabledChanged += MonitorLogicMonitorChannel1EnabledChanged;
                testLogic.MonitorLogic.MonitorChannel2EnabledChanged += MonitorLogicMonitorChannel2EnabledChanged;
            }
            if (testLogic.TalkBackLogic != null)
            {
                testLogic.TalkBackLogic.TalkBackEnagledChanged += TalkBackLogicTalkBackEnagledChanged;
            }

            testLogic.InputChannel1Changed += TestLogicInputChannel1Changed;
            testLogic.InputChannel2Changed += TestLogicInputChannel2Changed;
            testLogic.PulseTypeChanged += TestLogicPulseTypeChanged;
            testLogic.ExtendedRangeAvailebelChanged += TestLogicExtendedRangeAvailebelChanged;
            testLogic.ExtendedRangeChanged += TestLogicExtendedRangeChanged;
            testLogic.IntensityStepChanged += TestLogicIntensityStepChanged;
            // Each subscription is followed by a push of the current value, so the device shows
            // the state right away instead of waiting for the next change.
            TestLogicIntensityStepChanged(testLogic.IntensityStep);

            // Subscribe TestLogic events for HUD
            if (hud != null)
            {
                testLogic.IntensityChannel1Changed += TestLogicIntensityChannel1Changed;
                testLogic.IntensityChannel2Changed += TestLogicIntensityChannel2Changed;
                TestLogicIntensityChannel1Changed(testLogic.IntensityChannel1);
                TestLogicIntensityChannel2Changed(testLogic.IntensityChannel2);

                testLogic.SoundChangedChannel1 += TestLogicOnSoundChangedChannel1;
                testLogic.SoundChangedChannel2 += TestLogicOnSoundChangedChannel2;
                TestLogicOnSoundChangedChannel1(testLogic.IsSoundChannel1On);
                TestLogicOnSoundChangedChannel2(testLogic.IsSoundChannel2On);

                testLogic.PatientResponseChanged += TestLogicOnPatientResponseChanged;
                testLogic.ExtendedRangeChannel1Changed += TestLogicOnExtendedRangeChannel1Changed;
                testLogic.ExtendedRangeChannel2Changed += TestLogicOnExtendedRangeChannel2Changed;
                // Refreshing the full-two-channel state re-sends the output LEDs while it is
                // enabled. The later initial-value calls send them again anyway.
                testLogic.Channel1RunningFull2Channel += testLogic_Channel1RunningFull2Channel;
                testLogic.Channel2RunningFull2Channel += testLogic_Channel2RunningFull2Channel;
                testLogic_Channel1RunningFull2Channel(testLogic.VirtualChannel1InFull2Channel);
                testLogic_Channel2RunningFull2Channel(testLogic.VirtualChannel2InFull2Channel);
                TestLogicOnExtendedRangeChannel1Changed(testLogic.ExtendedRangeChannel1);
                TestLogicOnExtendedRangeChannel2Changed(testLogic.ExtendedRangeChannel2);
                hud.Shown = true;
            }

            // Initial values
            TestLogicOutputChannel1Changed(testLogic.OutputChannel1);
            TestLogicOutputChannel2Changed(testLogic.OutputChannel2);
            TestLogicPresentationStateChannel1Change(testLogic.PresentationStateChannel1);
            TestLogicPresentationStateChannel2Change(testLogic.PresentationStateChannel2);
            if (testLogic.MonitorLogic != null)
            {
                MonitorLogicMonitorChannel1EnabledChanged(testLogic.MonitorLogic.Channel1Enabled);
                MonitorLogicMonitorChannel2EnabledChanged(testLogic.MonitorLogic.Channel2Enabled);
            }
            if (testLogic.TalkBackLogic != null)
            {
                TalkBackLogicTalkBackEnagledChanged(testLogic.TalkBackLogic.Enabled);
            }

            TestLogicInputChannel1Changed(testLogic.InputChannel1);
            TestLogicInputChannel2Changed(testLogic.InputChannel2);
            TestLogicPulseTypeChanged(testLogic.PulseType);
            TestLogicExtendedRangeChanged(testLogic.ExtendedRange);

            // Init HUD
            if (menuButtons != null) menuButtons.SetMenuButtonsContent(menuButtonTexts);
            // Set last, so an exception earlier in activation leaves the handler inactive and lets
            // Activate run again.
            active = true;
        }

        /// <summary>
        /// Handles channel 1 entering or leaving full two-channel mode.
        /// When entering it, the output channel 1 led is refreshed.
        /// </summary>
        /// <param name="enabled">If true the channel is running full 2 channel else normal running.</param>
        void testLogic_Channel1RunningFull2Channel(bool enabled)
        {
            if (audLedIndicator != null)
            {
                // The full-two-channel flag is a static on AC40LedIndicator, shared by every
                // handler instance. It is set before the output LED refresh below so that the
                // refresh sees it.
                AC40LedIndicator.FullCh1 = enabled;
                if (enabled)
                {
                    TestLogicOutputChannel1Changed(testLogic.OutputChannel1);
                }
            }
        }

        /// <summary>
        /// Handles channel 2 entering or leaving full two-channel mode.
        /// When entering it, the output channel 2 led is refreshed.
        /// </summary>
        /// <param name="enabled"> If true the channel is running full 2 channel else normal running.</param>
        void testLogic_Channel2RunningFull2Channel(bool enabled)
        {
            if (audLedIndicator != null)
            {
                AC40LedIndicator.FullCh2 = enabled;
                if (enabled)
                {
                    TestLogicOutputChannel2Changed(testLogic.OutputChannel2);
                }
            }
        }

        /// <summary>
        /// Ons the extended range channel2 changed.
        /// </summary>
        /// <param name="enabled">If enabled set hightened hud on else off.</param>
        private void TestLogicOnExtendedRangeChannel2Changed(bool enabled)
        {
            if (hud != null)
                hud.ExtendedRangeCh2 = enabled;
        }

        /// <summary>
        /// Ons the extended range channel1 changed.
        /// </summary>
        /// <param name="enabled">If enabled set hightened hud on else off.</param>
        private void TestLogicOnExtendedRangeChannel1Changed(bool enabled)
        {
            if (hud != null)
                hud.ExtendedRangeCh1 = enabled;
        }

        /// <summary>
        /// Handles the patient response.
        /// </summary>
        /// <param name="patientResponse">The patient response.</param>
        private void TestLogicOnPatientResponseChanged(PatientResponse patientResponse)
        {
            // The HUD takes a single response value, so the right and left sides are sent one
            // after another, and only the side whose bit changed. For example, if the right side
            // goes from pressed to released while the left stays pressed, only Released is sent.
            // The handler can stay attached after Dispose has cleared hud, so nothing is sent then.
            if (hud == null) return;
            if ((this.patientResponse & PatientResponse.Right) != (patientResponse & PatientResponse.Right))
            {
                // This handler is only subscribed inside Activate's HUD branch.
                hud.PatientResponse = (patientResponse & PatientResponse.Right) == PatientResponse.Right
                                          ? ZenveNo.GeneralHardware.Audiometer.PatientResponse.RightPress
                                          : ZenveNo.GeneralHardware.Audiometer.PatientResponse.RightRelease;
            }

            if ((this.patientResponse & PatientResponse.Left) != (patientResponse & PatientResponse.Left))
            {
                hud.PatientResponse = (patientResponse & PatientResponse.Left) == PatientResponse.Left
                                          ? ZenveNo.GeneralHardware.Audiometer.PatientResponse.LeftPress
                                          : ZenveNo.GeneralHardware.Audiometer.PatientResponse.LeftRelease;
            }
            // Stored after both comparisons, so the next call compares against this one.
            this.patientResponse = patientResponse;
        }

        /// <summary>
        /// Ons the sound changed channel2.
        /// </summary>
        /// <param name="on">If true is on; otherwise is off.</param>
        private void TestLogicOnSoundChangedChannel2(bool on)
        {
            if (hud != null)
                hud.SoundOnCh2 = on;
        }

        /// <summary>
        /// Ons the sound changed channel1.
        /// </summary>
        /// <param name="on">If true is on; otherwise is off.</param>
        private void TestLogicOnSoundChangedChannel1(bool on)
        {
            if (hud != null)
                hud.SoundOnCh1 = on;
        }

        /// <summary>
        /// Testlogics the intensity channel1 changed.
        /// </summary>
        /// <param name="intensity">The intensity.</param>
        private void TestLogicIntensityChannel1Changed(int intensity)
        {
            if (hud != null)
                hud.LevelLeft = intensity;
        }

        /// <summary>
        /// Testlogics the intensity channel2 changed.
        /// </summary>
        /// <param name="intensity">The intensity.</param>
        private void TestLogicIntensityChannel2Changed(int intensity)
        {
            // A free-field speaker that is off shows int.MinValue as the level instead of the
            // intensity. The same rule is applied when output channel 2 changes.
            if (hud != null)
                hud.LevelRight = testLogic.OutputChannel2 == OutputChannel.FreeFieldSpeakerOff ? int.MinValue : intensity;
        }

        /// <summary>
        /// Testlogics the presentation state channel2 change.
        /// </summary>
        /// <param name="presentationState">State of the presentation.</param>
        private void TestLogicPresentationStateChannel2Change(PresentationState presentationState)
        {
            if (audLedIndicator != null)
            {
                audLedIndicator.SetLedIndicator(7, (int)presentationState);
            }
        }

        /// <summary>
        /// Testlogics the intensity step changed.
        /// </summary>
        /// <param name="intensityStep">The intensity step.</param>
        private void TestLogicIntensityStepChanged(IntensitySteps intensityStep)
        {
            if (audLedIndicator != null)
            {
                audLedIndicator.SetLedIndicator(13, (int)intensityStep);
            }
        }

        /// <summary>
        /// Testlogics the input channel2 changed.
        /// </summary>
        /// <param name="inputChannel">The input channel.</param>
        private void TestLogicInputChannel2Changed(InputChannel inputChannel)
        {
            if (audLedIndicator != null)
            {
                audLedIndicator.SetLedIndicator(12, (int)inputChannel);
            }
        }

        /// <summary>
        /// Testlogics the extended range changed.
        /// </summary>
        /// <param name="enabled">If true is enabled; otherwise is disabled.</param>
        private void TestLogicExtendedRangeChanged(bool enabled)
        {
            if (audLedIndicator != null)
            {
                // Extended range LED: 2 means on, 1 means available but off, and 0 means
                // unavailable. When range is switched off, the state falls back to whether it is
                // still available.
                if (enabled)
                {
                    audLedIndicator.SetLedIndicator(0, 2);
                }
                else
                {
                    audLedIndicator.SetLedIndicator(0, testLogic.ExtendedRangeAvailebel ? 1 : 0);
                }
            }
        }

        /// <summary>
        /// Testlogics the extended range availebel changed.
        /// </summary>
        /// <param name="availebel">If true is availebel; otherwise is not.</param>
        private void TestLogicExtendedRangeAvailebelChanged(bool availebel)
        {
            if (audLedIndicator != null)
            {
                // This also overwrites the "on" state (2) with 1 or 0, even if extended range is
                // still enabled.
                audLedIndicator.SetLedIndicator(0, availebel ? 1 : 0);
            }
        }

        /// <summary>
        /// Testlogics the pulse type changed.
        /// </summary>
        /// <param name="pulseType">Type of the pulse.</param>
        private void TestLogicPulseTypeChanged(PulseType pulseType)
        {
            if (audLedIndicator != null)
            {
                audLedIndicator.SetLedIndicator(8, (int)pulseType);
            }
        }

        /// <summary>
        /// Testlogics the input channel1 changed.
        /// </summary>
        /// <param name="inputChannel">The input channel.</param>
        private void TestLogicInputChannel1Changed(InputChannel inputChannel)
        {
            if (audLedIndicator != null)
            {
                audLedIndicator.SetLedIndicator(11, (int)inputChannel);
            }
        }

        /// <summary>
        /// Talks the back logic talk back enagled changed.
        /// </summary>
        /// <param name="enabled">If true is enabled; otherwise is disabled.</param>
        private void TalkBackLogicTalkBackEnagledChanged(bool enabled)
        {
            if (audLedIndicator != null)
            {
                // Talk-back and monitor LEDs use only the values 2 for on and 0 for off.
                audLedIndicator.SetLedIndicator(3, enabled ? 2 : 0);
            }
        }

        /// <summary>
        /// Monitors the logic monitor channel2 enabled changed.
        /// </summary>
        /// <param name="enabled">If true is enabled; otherwise is disabled.</param>
        private void MonitorLogicMonitorChannel2EnabledChanged(bool enabled)
        {
            if (audLedIndicator != null)
            {
                audLedIndicator.SetLedIndicator(2, enabled ? 2 : 0);
            }
        }

        /// <summary>
        /// Monitors the logic monitor channel1 enabled changed.
        /// </summary>
        /// <param name="enabled">If true is enabled; otherwise is disabled.</param>
        private void MonitorLogicMonitorChannel1EnabledChanged(bool enabled)
        {
            if (audLedIndicator != null)
            {
                audLedIndicator.SetLedIndicator(1, enabled ? 2 : 0);
            }
        }

        /// <summary>
        /// Testlogics the presentation state channel1 change.
        /// </summary>
        /// <param name="presentationState">State of the presentation.</param>
        private void TestLogicPresentationStateChannel1Change(PresentationState presentationState)
        {
            if (audLedIndicator != null)
            {
                audLedIndicator.SetLedIndicator(6, (int)presentationState);
            }
        }

        /// <summary>
        /// Testlogics the output channel2 changed.
        /// </summary>
        /// <param name="outputChannel">The output channel.</param>
        private void TestLogicOutputChannel2Changed(OutputChannel outputChannel)
        {
            if (audLedIndicator != null)
            {
                audLedIndicator.SetLedIndicator(10, (int)outputChannel);
            }
            if (hud != null)
                hud.LevelRight = (outputChannel == OutputChannel.FreeFieldSpeakerOff) ? int.MinValue : testLogic.IntensityChannel2;                
        }

        /// <summary>
        /// Testlogics the output channel1 changed.
        /// </summary>
        /// <param name="outputChannel">The output channel.</param>
        private void TestLogicOutputChannel1Changed(OutputChannel outputChannel)
        {
            if (audLedIndicator != null)
            {
                audLedIndicator.SetLedIndicator(9, (int)outputChannel);
            }
        }

        /// <summary>
        /// Called when interface is being deactivated. 
        /// Use this metod to unregister from events and 
        /// operations when interface is is being deactivated.
        /// </summary>
        public virtual void Deactivate()
        {
            // Unsubscribing is skipped while disconnected. Handlers added during an earlier
            // connected activation then stay attached, and active stays true.
            if (!hardware.Connected || !active) return;

            // Unsubscribe TestLogic events
            testLogic.OutputChannel1Changed -= TestLogicOutputChannel1Changed;
            testLogic.OutputChannel2Changed -= TestLogicOutputChannel2Changed;
            testLogic.PresentationStateChannel1Change -= TestLogicPresentationStateChannel1Change;
            testLogic.PresentationStateChannel2Change -= TestLogicPresentationStateChannel2Change;

            if (testLogic.MonitorLogic != null)
            {
                testLogic.MonitorLogic.MonitorChannel1EnabledChanged -= MonitorLogicMonitorChannel1EnabledChanged;
                testLogic.MonitorLogic.MonitorChannel2EnabledChanged -= MonitorLogicMonitorChannel2EnabledChanged;
            }
            if (testLogic.TalkBackLogic != null)
            {
                testLogic.TalkBackLogic.TalkBackEnagledChanged -= TalkBackLogicTalkBackEnagledChanged;
            }

            testLogic.InputChannel1Changed -= TestLogicInputChannel1Changed;
            testLogic.InputChannel2Changed -= TestLogicInputChannel2Changed;
            testLogic.PulseTypeChanged -= TestLogicPulseTypeChanged;
            testLogic.ExtendedRangeAvailebelChanged -= TestLogicExtendedRangeAvailebelChanged;
            testLogic.ExtendedRangeChanged -= TestLogicExtendedRangeChanged;
            testLogic.IntensityStepChanged -= TestLogicIntensityStepChanged;

            testLogic.IntensityChannel1Changed -= TestLogicIntensityChannel1Changed;
            testLogic.IntensityChannel2Changed -= TestLogicIntensityChannel2Changed;

            testLogic.SoundChangedChannel1 -= TestLogicOnSoundChangedChannel1;
            testLogic.SoundChangedChannel2 -= TestLogicOnSoundChangedChannel2;
            testLogic.PatientResponseChanged -= TestLogicOnPatientResponseChanged;
            testLogic.ExtendedRangeChannel1Changed -= TestLogicOnExtendedRangeChannel1Changed;
            testLogic.ExtendedRangeChannel2Changed -= TestLogicOnExtendedRangeChannel2Changed;
            testLogic.Channel1RunningFull2Channel -= testLogic_Channel1RunningFull2Channel;
            testLogic.Channel2RunningFull2Channel -= testLogic_Channel2RunningFull2Channel;

            active = false;

            if (hud != null) hud.Shown = false;
        }

        /// <summary>
        /// Called when interface is being disposed. 
        /// Use this to pit interface in disposed state.
        /// </summary> 
        public void Dispose()
        {
            // Exceptions from Deactivate are swallowed so Dispose always clears the device
            // references.
            try
            {
                Deactivate();
            }
            catch
            {
            }

            // Cleared after Deactivate so the HUD can still be hidden first. Because handlers
            // check for null, any events still attached afterwards do nothing.
            hud = null;
            menuButtons = null;
            audLedIndicator = null;
        }
    }
}
