/*
 * Drives an AD629 front panel's numbered LEDs through an ILedControl from indicator updates given
 * as plain integers. SetLedIndicator casts the indicator to Indicator and either lights a single
 * LED or hands off to a group method. Pulse mode and presentation mode switch a fixed pair of
 * LEDs, while transducer and signal turn off the LED lit last and light the new one. Every LED
 * write ends in SetSingleLed, which maps a StandardIndicatorState to an LED state plus brightness.
 * A null control turns every write into a no-op.
 */
using System;
using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.InterfaceRemoteControl;

namespace ZALNERO.AUD.AUDControl.AudLedIndecators
{
    internal class AD629LedIndicator : IAudLedIndicator, IDisposable
    {
        /// <summary>
        /// Remember which LED each group lit last, so the next change can switch it off; being
        /// static, they are shared by all instances and start at 0.
        /// </summary>
        private static int ch1SignalIndex;
        private static int ch1TransducerIndex;
        private readonly ILedControl ledControl;


        public AD629LedIndicator(ILedControl ledControl)
        {
            this.ledControl = ledControl;
            if (ledControl == null)
                return;
            // Turns off LEDs 1 through 23; LED 24, used for Sync, is not cleared here.
            for (var i = 1; i < 24; i++)
            {
                ledControl.SetSingleColoredDiode(i, LedState.LedOff,0);
            }
        }

        public void SetLedIndicator(int indicator, int state)
        {
            // Indicator values without a case are ignored.
            switch ((Indicator)indicator)
            {
                case Indicator.ExtendedRange:
                    SetSingleLed(7, (StandardIndicatorState)state);
                    break;
                case Indicator.Monitor1:
                    SetSingleLed(8, (StandardIndicatorState)state);
                    break;
                case Indicator.Monitor2:
                    SetSingleLed(9, (StandardIndicatorState)state);
                    break;
                case Indicator.TalkBack:
                    SetSingleLed(10, (StandardIndicatorState)state);
                    break;
                case Indicator.Masking:
                    SetSingleLed(23, (StandardIndicatorState)state);
                    break;
                case Indicator.Sync:
                    SetSingleLed(24, (StandardIndicatorState)state);
                    break;
                case Indicator.PresentationModeChannel1:
                    SwitchPresentationMode(state);
                    break;
                case Indicator.PulseMode:
                    SwitchPulsMode(state);
                    break;
                case Indicator.TransducerChannel1:
                    SwitchTransducer(state);
                    break;
                case Indicator.TransducerChannel2:
                    // State 14 turns LED 23 off and any other value lights it; Masking writes the
                    // same LED, so the later of the two updates wins.
                    SetSingleLed(23, state == 14 ? StandardIndicatorState.Off : StandardIndicatorState.Full);
                    break;
                case Indicator.SignalTypeChannel1:
                    SwitchSignal(state);
                    break;
            }
        }

        private void SwitchPulsMode(int state)
        {
            // Continuous lights 22 and TonePulsed lights 21, with the other one turned off;
            // ToneTriggered turns both off, and other values leave them unchanged.
            switch ((PulseType)state)
            {
                case PulseType.Continuous:
                    SetSingleLed(21, StandardIndicatorState.Off);
                    SetSingleLed(22, StandardIndicatorState.Full);
                    break;
                case PulseType.TonePulsed:
                    SetSingleLed(21, StandardIndicatorState.Full);
                    SetSingleLed(22, StandardIndicatorState.Off);
                    break;
                case PulseType.ToneTriggered:
                    SetSingleLed(21, StandardIndicatorState.Off);
                    SetSingleLed(22, StandardIndicatorState.Off);
                    break;
            }
        }

        private void SwitchPresentationMode(int state)
        {
            // 0 lights LED 19 and any other value lights LED 20, always turning the other one off.
            if (state == 0)
            {
                SetSingleLed(20, StandardIndicatorState.Off);
                SetSingleLed(19, StandardIndicatorState.Full);
            }
            else
            {
                SetSingleLed(19, StandardIndicatorState.Off);
                SetSingleLed(20, StandardIndicatorState.Full);
            }
        }

        private void SwitchTransducer(int state)
        {
            // Channels with no case keep index 0, so the previous LED is turned off and LED 0 is
            // lit and remembered.
            var index = 0;
            switch ((OutputChannel)state)
            {
                case OutputChannel.Ad29Right:
                    index = 11;
                    break;
                case OutputChannel.Ad29Left:
                    index = 13;
                    break;
                case OutputChannel.Ad29RightEphone:
                case OutputChannel.CalFour2Ch1:
                    index = 15;
                    break;
                case OutputChannel.Ad29RightBCU:
                    index = 16;
                    break;
                case OutputChannel.Ad29RightIns3A:
                    index = 17;
                    break;
                case OutputChannel.Ad29LeftIns3A:
                    index = 18;
                    break;
                case OutputChannel.Ad29LeftDiffuseField:
                    index = 12;
                    break;
                case OutputChannel.Ad29BoneConductor:
                    index = 14;
                    break;
                case OutputChannel.Aud508RfIn1:
                case OutputChannel.Aud508RfIn2:
                case OutputChannel.InSitu3ARecord:
                case OutputChannel.InSitu3ACalibrate:
                    // These channels return before any write, leaving the current transducer LED
                    // lit.
                    return;
                default:
                    break;
            }
            // Example: Ad29Left after Ad29Right turns LED 11 off, lights 13 and stores 13.
            SetSingleLed(ch1TransducerIndex, StandardIndicatorState.Off);
            SetSingleLed(index, StandardIndicatorState.Full);
            ch1TransducerIndex = index;
        }

        private void SwitchSignal(int state)
        {
            var index = 0;
            var indicatorState = StandardIndicatorState.Full;
            switch ((InputChannel) state)
            {
                // These inputs keep index 0: the previous signal LED goes off and LED 0 is written
                // and remembered.
                case InputChannel.ExternalBoth:
                case InputChannel.Null:
                case InputChannel.Ad629InternalNoise:
                case InputChannel.InternalRecodingMic12:
                case InputChannel.InternalRecodingMic22:
                case InputChannel.InternalRecodingMic21:
                    break;
                case InputChannel.ExternalLeft:
                    index = 1;
                    break;
                case InputChannel.ExternalRight:
                    index = 2;
                    break;
                case InputChannel.AdInternalPulsed:
                case InputChannel.AdInternalTriggered:
                case InputChannel.ExternalMic:
                    index = 4;
                    break;
                case InputChannel.AdInternalContinuous:
                    index = 5;
                    break;
                case InputChannel.AdInternalTandem:
                    index = 6;
                    break;
                case InputChannel.ExternalSpeech1:
                case InputChannel.ExternalSpeech2:
                case InputChannel.InternalRecodingMic11:
                    index = 3;
                    break;
                // Shares LED 2 with ExternalRight but flashes it instead of lighting it steadily.
                case InputChannel.Ad629InternalSpeech:
                    indicatorState = StandardIndicatorState.Flashing;
                    index = 2;
                    break;
                // Unlisted inputs return before any write, so the remembered LED stays lit.
                default:
                    return;
            }
            SetSingleLed(ch1SignalIndex, StandardIndicatorState.Off);
            SetSingleLed(index, indicatorState);
            ch1SignalIndex = index;
        }

        private void SetSingleLed(int ledId, StandardIndicatorState indicatorState)
        {
            int brightness = 0;
            var ledState = LedState.LedOff;
            // Half gives brightness 10, Full 100 steady, Flashing 100 flashing; Off or any other
            // value gives LedOff at brightness 0.
            switch (indicatorState)
            {
                case StandardIndicatorState.Half:
                    brightness = 10;
                    ledState = LedState.LedOn;
                    break;
                case StandardIndicatorState.Full:
                    brightness = 100;
                    ledState = LedState.LedOn;
                    break;
                case StandardIndicatorState.Flashing:
                    brightness = 100;
                    ledState = LedState.LedFlash;
                    break;
            }
            if (ledControl == null)
                return;
            // ObjectInvalidException from the control is swallowed, so a lost connection leaves
            // the LED unchanged without an error.
            try
            {
                ledControl.SetSingleColoredDiode(ledId, ledState, brightness); 
            }
            catch (ObjectInvalidException)
            {
                
            }
        }

        /// <summary>
        /// Releases nothing and leaves the LEDs in their current state.
        /// </summary>
        public void Dispose()
        {           
        }
    }
}
