/*
 * Drives the LEDs numbered 0 to 14 on an ILedControl in response to indicator and state pairs
 * given as plain integers. SetLedIndicator sends each known indicator either to one LED or to a
 * group that shows only one choice at a time: pulse mode, presentation mode, channel 1 transducer
 * or channel 1 signal. Every path ends in SetSingleLed, which turns a three-level state into the
 * driver's state and intensity. Groups switch the old LED off before lighting the new one. The
 * transducer and signal groups keep the lit LED id in fields between calls, so each call only has
 * to change the LEDs that differ.
 */
using System;
using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZALNERO.AUD.AUDControl.AudLedIndecators
{
    internal class MarsLedIndicator : IAudLedIndicator
    {
        /// <summary>
        /// Receives every LED write, and only SetSingleLed calls it.
        /// </summary>
        private readonly ILedControl ledControl;
        /// <summary>
        /// Id of the signal LED (Tone or Warble) lit by the last SwitchSignal, or -1 after an input
        /// that has no LED; SwitchSignal switches this LED off before lighting another.
        /// </summary>
        private int ch1SignalIndex;
        /// <summary>
        /// Id of the channel 1 transducer LED that is lit, or -1 when none is lit; read and
        /// replaced by SwitchTransducer.
        /// </summary>
        private int ch1TransducerIndex;
        internal MarsLedIndicator(ILedControl ledControl)
        {
            this.ledControl = ledControl;
            ch1TransducerIndex = -1;

        }


        public void SetLedIndicator(int indicator, int state)
        {
            // The int is cast to Indicator, so a value that matches no case changes nothing. For
            // the single LEDs the state int is cast straight to StandardIndicatorState.
            switch ((Indicator)indicator)
            {
                case Indicator.ExtendedRange:
                    SetSingleLed((int)MarsLedIndex.ExtRange, (StandardIndicatorState)state);
                    break;
                case Indicator.Masking:
                    SetSingleLed((int)MarsLedIndex.Masking, (StandardIndicatorState)state);

                    break;
                case Indicator.Sync:
                    SetSingleLed((int)MarsLedIndex.Synch, (StandardIndicatorState)state);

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
                // Channel 2 transducer changes drive the same Masking LED as Indicator.Masking, so
                // the later of the two calls decides its state.
                case Indicator.TransducerChannel2:

                    SetSingleLed((int)MarsLedIndex.Masking, state == 14 ? StandardIndicatorState.Off : StandardIndicatorState.Full);

                    break;
                case Indicator.SignalTypeChannel1:

                    SwitchSignal(state);

                    break;
                // These indicators have no LED here and are ignored.
                case Indicator.Monitor1:
                    break;
                case Indicator.Monitor2:
                    break;
                case Indicator.TalkBack:
                    break;
                case Indicator.PresentationModeChannel2:
                    break;
                case Indicator.SignalTypeChannel2:
                    break;
            }
        }

        private void SwitchPulsMode(int state)
        {
            // Multi pulse lights Multi, single pulse lights Single, and continuous leaves both
            // dark; any other value throws.
            switch ((PulseType)state)
            {
                case PulseType.MultiPulse:
                    SetSingleLed((int)MarsLedIndex.Single, StandardIndicatorState.Off);
                    SetSingleLed((int)MarsLedIndex.Multi, StandardIndicatorState.Full);
                    break;
                case PulseType.SinglePulse:
                    SetSingleLed((int)MarsLedIndex.Single, StandardIndicatorState.Full);
                    SetSingleLed((int)MarsLedIndex.Multi, StandardIndicatorState.Off);
                    break;
                case PulseType.Continuous:
                    SetSingleLed((int)MarsLedIndex.Single, StandardIndicatorState.Off);
                    SetSingleLed((int)MarsLedIndex.Multi, StandardIndicatorState.Off);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("state");
            }
        }

        /// <summary>
        /// Man and Rev light one at a time, and the LED being replaced is switched off first; for
        /// example state 0 gives Rev off then Man full, and state 1 gives Man off then Rev full.
        /// </summary>
        private void SwitchPresentationMode(int state)
        {
            if (state != 0)
            {
                SetSingleLed((int)MarsLedIndex.Man, StandardIndicatorState.Off);
                SetSingleLed((int)MarsLedIndex.Rev, StandardIndicatorState.Full);
            }
            else
            {
                SetSingleLed((int)MarsLedIndex.Rev, StandardIndicatorState.Off);
                SetSingleLed((int)MarsLedIndex.Man, StandardIndicatorState.Full);
            }


        }

        /// <summary>
        /// Only six outputs map to an LED. The other listed outputs, and any value outside the
        /// enum, leave targetLight at -1, so the previous LED goes off and none is lit. Unlike
        /// SwitchSignal, no value throws here.
        /// </summary>
        private void SwitchTransducer(int state)
        {
            int targetLight = -1;

            switch ((OutputChannel)state)
            {
                case OutputChannel.Right:
                  
                    targetLight = (int) MarsLedIndex.Right;
                    break;
                case OutputChannel.InsertPhone:
                   
                    targetLight = (int)MarsLedIndex.RightInsert;
                    break;
                case OutputChannel.Left:
                   
                    targetLight = (int)MarsLedIndex.Left;
                    break;
                case OutputChannel.Forehead:
                   
                    // Forehead output lights the RightBone LED.
                    targetLight = (int)MarsLedIndex.RightBone;
                    break;
                case OutputChannel.BoneLeft:
                    
                    targetLight = (int)MarsLedIndex.LeftBone;
                    break;
                case OutputChannel.LeftInsetPhone:
                    targetLight = (int)MarsLedIndex.LeftInsert;
                    break;
                case OutputChannel.None:
                    break;
                case OutputChannel.FreeField:
                    break;
                case OutputChannel.SoundField:
                    break;
                case OutputChannel.LoudSpeaker:
                    break;
                case OutputChannel.Light2Red:
                    break;
                case OutputChannel.Light2Blue:
                    break;
                case OutputChannel.AerationPositive:
                    break;
                case OutputChannel.AerationNatural:
                    break;
                case OutputChannel.AerationNegative:
                    break;
                case OutputChannel.Torch:
                    break;
                case OutputChannel.Speech:
                    break;
            }

            // The new LED is lit after the old one is switched off, so choosing the same output
            // again ends with it lit. The field starts at -1, so the first call switches nothing off.
            if (ch1TransducerIndex != -1)
            {
                SetSingleLed(ch1TransducerIndex,StandardIndicatorState.Off);
            }
            if (targetLight != -1)
            {
                SetSingleLed(targetLight, StandardIndicatorState.Full);
            }
            ch1TransducerIndex = targetLight;
        }

        /// <summary>
        /// Tone and Warble are the only signal LEDs. The listed inputs without an LED switch off
        /// the previous one and leave none lit; any other value throws before an LED or the field
        /// is touched.
        /// </summary>
        private void SwitchSignal(int state)
        {
            int  targetLight = -1;
            
            switch ((InputChannel)state)
            {
                case InputChannel.Frequency:

                    targetLight = (int)MarsLedIndex.Tone;
                    break;
                case InputChannel.Warble:

                    targetLight = (int)MarsLedIndex.Warble;
                    break;
                
                case InputChannel.None:
                    
                case InputChannel.Dna:
                case InputChannel.Wave1:
                case InputChannel.Wave2:
                case InputChannel.Wave3:
                case InputChannel.Wave4:
                case InputChannel.Wave5:
                case InputChannel.Menu:
                case InputChannel.NextPrevTest:
                case InputChannel.Filter:
                case InputChannel.TestSignal:
                case InputChannel.ExtAudioInput:
                case InputChannel.Ext3:
                case InputChannel.Ext4:
                case InputChannel.Ext:
                case InputChannel.DataBase:

                  break;
                default:
                    throw new ArgumentOutOfRangeException("state");

            }
            // Same order as SwitchTransducer: the old LED goes off, the new one is lit, then the
            // field is updated.
            if (ch1SignalIndex != -1)
            {
                SetSingleLed(ch1SignalIndex, StandardIndicatorState.Off);
            }
            if (targetLight != -1)
            {
                SetSingleLed(targetLight, StandardIndicatorState.Full);
            }
            ch1SignalIndex = targetLight;
        }

        /// <summary>
        /// Translates the three-level indicator state into the driver's state and intensity: Half
        /// gives 50, Full gives 100, and Off gives 0 with LedState.LedOff.
        /// </summary>
        private void SetSingleLed(int ledId, StandardIndicatorState indicatorState)
        {
            int intense = 0;
            var state = LedState.LedOff;

            // A value other than the three cases keeps intensity 0 and LedOff, the same as Off.
            switch (indicatorState)
            {
                case StandardIndicatorState.Half:
                    intense = 50;
                    // Both lit levels use LedState.LedFlash; the two differ only by intensity.
                    state = LedState.LedFlash;

                    break;
                case StandardIndicatorState.Full:
                    intense = 100;
                    state = LedState.LedFlash;

                    break;
                case StandardIndicatorState.Off:
                    break;
            }

            try
            {
                ledControl.SetSingleColoredDiode(ledId, state, intense);
            }
            catch (Exception ex)
            {
                // Only an exception with exactly this full type name is swallowed, and the LED
                // write is dropped without an error. A derived type has a different name and is
                // rethrown, and the bare throw keeps the original stack trace.
                if (ex.GetType().FullName != "ZenveNo.InterfaceRemoteControl.ObjectInvalidException")
                {
                    throw;
                }
                
            }
        }


        /// <summary>
        /// These int values are the LED ids passed to SetSingleColoredDiode.
        /// </summary>
        private enum MarsLedIndex
        {
            Tone = 0,
            Warble = 1,
            Right = 2,
            RightInsert = 3,
            Left = 4,
            LeftInsert = 5,
            RightBone = 6,
            LeftBone = 7,
            Man = 8,
            Rev = 9,
            Single = 10,
            Multi = 11,
            Masking = 12,
            Synch = 13,
            ExtRange = 14,
        }


        #region Implementation of IDisposable

        /// <summary>
        /// Releases nothing; ledControl is not disposed here.
        /// </summary>
        public void Dispose()
        {
           
        }

        #endregion
    }
}
