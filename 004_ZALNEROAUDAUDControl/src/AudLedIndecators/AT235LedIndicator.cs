/*
 * Translates indicator and state numbers given to SetLedIndicator into single-colored diode writes
 * on an ILedControl. On/off indicators go straight to SetSingleLed. Grouped indicators go to
 * Switch methods, and most of those turn off the diode held in a static index, light the new one
 * and store its number. Each channel shows exactly one transducer diode. The static indexes are
 * shared by all instances in the process. SetSingleLed alone reaches the hardware, skips a null
 * control and ignores one exception type, named as a string.
 */
using System;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware.Auxiliary;
using ZALNERO.AUD.AUDCommon.Enums;

namespace ZALNERO.AUD.AUDControl.AudLedIndecators
{
    internal class AT235LedIndicator : IAudLedIndicator
    {
        /// <summary>
        /// Receives every diode write. When it is null, the static indexes still change, but no
        /// diode is written.
        /// </summary>
        private readonly ILedControl ledControl;

        /// <summary>
        /// A null ledControl skips the clearing loop and every LED update. The loop clears diodes 1
        /// to SingleDiodeCount - 1.
        /// </summary>
        internal AT235LedIndicator(ILedControl ledControl)
        {
            this.ledControl = ledControl;
            if (ledControl == null) return;
            for (var i = 1; i < ledControl.SingleDiodeCount; i++)
                ledControl.SetSingleColoredDiode(i, LedState.LedOff, 0);
        }

        #region static members

        /// <summary>
        /// Each index holds the diode currently lit in its group, so the next switch can turn it
        /// off. They start at 0, so a group's first switch writes Off to diode 0. Because they are
        /// static, a new instance starts from what earlier instances left.
        /// </summary>
        private static int ch1SignalIndex;
        private static int ch1TransducerIndex;
        private static int ch2TransducerIndex;
        private static int ch2SignalIndex;
        private static int stepSizeIndex;
        #endregion

        #region IAudLedIndicator Members

        /// <summary>
        /// The indicator is cast to Indicator, and values with no case are ignored. The first six
        /// cases cast state straight to StandardIndicatorState. The rest pass the raw int to a
        /// Switch method.
        /// </summary>
        public void SetLedIndicator(int indicator, int state)
        {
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
                    // Diode 23 is also the channel-2 Mcl transducer diode, so both indicators
                    // write the same diode.
                    SetSingleLed(23, (StandardIndicatorState)state);
                    break;
                case Indicator.Sync:
                    SetSingleLed(24, (StandardIndicatorState)state);
                    break;
                case Indicator.PresentationModeChannel1:
                    SwitchPresentationModeCh1(state);
                    break;
                case Indicator.PresentationModeChannel2:
                    SwitchPresentationModeCh2(state);
                    break;
                case Indicator.PulseMode:
                    SwitchPulsMode(state);
                    break;
                case Indicator.TransducerChannel1:
                    SwitchTransducerCh1(state);
                    break;
                case Indicator.TransducerChannel2:
                    SwitchTransducerCh2(state);
                    break;
                case Indicator.SignalTypeChannel1:
                    SwitchSignalCh1(state);
                    break;
                case Indicator.SignalTypeChannel2:
                    SwitchSignalCh2(state);
                    break;
                case Indicator.StepSize:
                    SwitchStepSize(state);
                    break;
              
            }
        }

        /// <summary>
        /// States 0, 1 and 2 light diodes 28, 29 and 30. Other states return before any write and
        /// leave stepSizeIndex unchanged.
        /// </summary>
        private void SwitchStepSize(int state)
        {
            int newStepSizeIndex;
            switch (state)
            {
                default:
                    return;
                case 0:
                    newStepSizeIndex = 28;
                    break;
                case 1:
                    newStepSizeIndex = 29;
                    break;
                case 2:
                    newStepSizeIndex = 30;
                    break;
            }
            // Off precedes Full, so repeating a state, for example 2 then 2 (Off 30, Full 30),
            // still ends with the diode lit.
            SetSingleLed(stepSizeIndex, StandardIndicatorState.Off);
            SetSingleLed(newStepSizeIndex, StandardIndicatorState.Full);
            stepSizeIndex = newStepSizeIndex;
        }

 
        /// <summary>
        /// Keeps no stored index. Tone lights 22, Pulse lights 21, and Continuous turns both off.
        /// Any other value throws before any write.
        /// </summary>
        private void SwitchPulsMode(int state)
        {
            switch (((PulseType)state))
            {
                case PulseType.Tone:
                    SetSingleLed(21, StandardIndicatorState.Off);
                    SetSingleLed(22, StandardIndicatorState.Full);
                    break;
                case PulseType.Pulse:
                    SetSingleLed(21, StandardIndicatorState.Full);
                    SetSingleLed(22, StandardIndicatorState.Off);
                    break;
                case PulseType.Continuous:
                    SetSingleLed(21, StandardIndicatorState.Off);
                    SetSingleLed(22, StandardIndicatorState.Off);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("state");
            }
        }

        /// <summary>
        /// Only 0 lights 19. Every other value lights 20, so nothing is rejected.
        /// </summary>
        private void SwitchPresentationModeCh1(int state)
        {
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

        /// <summary>
        /// All four of diodes 40 to 43 are written on each call, so at most one is lit afterwards
        /// regardless of the earlier state. Unknown values throw before any write.
        /// </summary>
        private void SwitchPresentationModeCh2(int state)
        {
            var presentationMode = ((PresentationState)state);
            switch (presentationMode)
            {
                case PresentationState.None:
                    SetSingleLed(40, StandardIndicatorState.Off);
                    SetSingleLed(41, StandardIndicatorState.Off);
                    SetSingleLed(42, StandardIndicatorState.Off);
                    SetSingleLed(43, StandardIndicatorState.Off);
                    break;
                case PresentationState.Left:
                    SetSingleLed(40, StandardIndicatorState.Full);
                    SetSingleLed(41, StandardIndicatorState.Off);
                    SetSingleLed(42, StandardIndicatorState.Off);
                    SetSingleLed(43, StandardIndicatorState.Off);
                    break;
                case PresentationState.Right:
                    SetSingleLed(40, StandardIndicatorState.Off);
                    SetSingleLed(41, StandardIndicatorState.Full);
                    SetSingleLed(42, StandardIndicatorState.Off);
                    SetSingleLed(43, StandardIndicatorState.Off);
                    break;
                case PresentationState.Binaural:
                    SetSingleLed(40, StandardIndicatorState.Off);
                    SetSingleLed(41, StandardIndicatorState.Off);
                    SetSingleLed(42, StandardIndicatorState.Full);
                    SetSingleLed(43, StandardIndicatorState.Off);
                    break;
                case PresentationState.BinauralFree:
                    SetSingleLed(40, StandardIndicatorState.Off);
                    SetSingleLed(41, StandardIndicatorState.Off);
                    SetSingleLed(42, StandardIndicatorState.Off);
                    SetSingleLed(43, StandardIndicatorState.Full);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("state");
            }
        }

        /// <summary>
        /// One diode per transducer, with no pairing. OutputChannel values with no case, including
        /// Mask, leave transducerId at 0, so the current diode goes off and diode 0 is lit.
        /// </summary>
        private void SwitchTransducerCh1(int state)
        {
            var transducerId = 0;
            switch ((OutputChannel)state)
            {
                case OutputChannel.Speaker:
                    transducerId = 11;
                    break;
                case OutputChannel.Sk260:
                    transducerId = 13;
                    break;
                case OutputChannel.Skb:
                    transducerId = 15;
                    break;
                case OutputChannel.UnitedForceFrequency:
                    transducerId = 16;
                    break;
                case OutputChannel.B71:
                    transducerId = 17;
                    break;
                case OutputChannel.BC352:
                    transducerId = 18;
                    break;
                case OutputChannel.DD45:
                    transducerId = 12;
                    break;
                case OutputChannel.DD45Cushion:
                    transducerId = 14;
                    break;
            }
            // Example: Speaker then DD45 writes Off 11 and Full 12, then stores 12. Repeating DD45
            // writes Off 12 and Full 12, which leaves it lit.
            SetSingleLed(ch1TransducerIndex, StandardIndicatorState.Off);
            SetSingleLed(transducerId, StandardIndicatorState.Full);
            ch1TransducerIndex = transducerId;
        }

        /// <summary>
        /// Uses diodes 44 to 50 plus 23. Skb, UnitedForceFrequency, Mask and other values with no
        /// case fall through with transducerId 0 and light diode 0.
        /// </summary>
        private void SwitchTransducerCh2(int state)
        {
            var transducerId = 0;
            switch ((OutputChannel)state)
            {
                case OutputChannel.Speaker:
                    transducerId = 44;
                    break;
                case OutputChannel.Sk260:
                    transducerId = 46;
                    break;
                case OutputChannel.B71:
                    transducerId = 49;
                    break;
                case OutputChannel.BC352:
                    transducerId = 50;
                    break;
                case OutputChannel.DD45:
                    transducerId = 45;
                    break;
                case OutputChannel.DD45Cushion:
                    transducerId = 47;
                    break;
                case OutputChannel.IPhone:
                    transducerId = 48;
                    break;
                case OutputChannel.Mcl:
                    // Diode 23 is shared with the Masking indicator. A later Masking update can
                    // change it while ch2TransducerIndex still says 23.
                    transducerId = 23;
                    break;
            }
            SetSingleLed(ch2TransducerIndex, StandardIndicatorState.Off);
            SetSingleLed(transducerId, StandardIndicatorState.Full);
            ch2TransducerIndex = transducerId;
        }

        /// <summary>
        /// Signal types share diodes. Lc and Hc use 25; Wb3, Wb5, Mf and Ltass use 27; the three
        /// Bbn values use 3. None writes Full to diode 0. Modulate flashes warble diode 2. Unknown
        /// values throw before any write, so ch1SignalIndex stays accurate.
        /// </summary>
        private void SwitchSignalCh1(int state)
        {
            var ledIndex = 0;
            var composedState = StandardIndicatorState.Full;
            switch ((InputChannel)state)
            {
                case InputChannel.None:
                    break;
                case InputChannel.Plateau:
                    ledIndex = 1;
                    break;
                case InputChannel.Warble:
                    ledIndex = 2;
                    break;
                case InputChannel.Wb2:
                    ledIndex = 26;
                    break;
                case InputChannel.Wb3:
                    ledIndex = 27;
                    break;
                case InputChannel.Wb5:
                    ledIndex = 27;
                    break;
                case InputChannel.Wbn:
                    ledIndex = 4;
                    break;
                case InputChannel.Lc:
                    ledIndex = 25;
                    break;
                case InputChannel.Sf:
                    ledIndex = 5;
                    break;
                case InputChannel.Up:
                    ledIndex = 6;
                    break;
                case InputChannel.Mf:
                    ledIndex = 27;
                    break;
                case InputChannel.Bbn1:
                case InputChannel.Bbn2:
                case InputChannel.Bbn3:
                    ledIndex = 3;
                    break;
                case InputChannel.Ltass:
                    ledIndex = 27;
                    break;
                case InputChannel.Hc:
                    ledIndex = 25;
                    break;
                case InputChannel.Modulate:
                    composedState = StandardIndicatorState.Flashing;
                    ledIndex = 2;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("state");
            }
            // Writing Off first means a move between two values sharing a diode, such as Lc to Hc
            // (25), ends with 25 lit.
            SetSingleLed(ch1SignalIndex, StandardIndicatorState.Off);
            SetSingleLed(ledIndex, composedState);
            ch1SignalIndex = ledIndex;
        }

        /// <summary>
        /// Channel-2 counterpart using diodes 31 to 39. Lc and Hc share 35; Wb3, Wb5, Mf and Ltass
        /// share 39; Bbn uses 33; Modulate flashes 32.
        /// </summary>
        private void SwitchSignalCh2(int state)
        {
            var ledIndex = 0;
            var composedState = StandardIndicatorState.Full;
            switch ((InputChannel)state)
            {
                case InputChannel.None:
                    break;
                case InputChannel.Plateau:
                    ledIndex = 31;
                    break;
                case InputChannel.Warble:
                    ledIndex = 32;
                    break;
                case InputChannel.Wb2:
                    ledIndex = 38;
                    break;
                case InputChannel.Wb3:
                    ledIndex = 39;
                    break;
                case InputChannel.Wb5:
                    ledIndex = 39;
                    break;
                case InputChannel.Wbn:
                    ledIndex = 34;
                    break;
                case InputChannel.Lc:
                    ledIndex = 35;
                    break;
                case InputChannel.Sf:
                    ledIndex = 36;
                    break;
                case InputChannel.Up:
                    ledIndex = 37;
                    break;
                case InputChannel.Mf:
                    ledIndex = 39;
                    break;
                case InputChannel.Bbn1:
                case InputChannel.Bbn2:
                case InputChannel.Bbn3:
                    ledIndex = 33;
                    break;
                case InputChannel.Ltass:
                    ledIndex = 39;
                    break;
                case InputChannel.Hc:
                    ledIndex = 35;
                    break;
                case InputChannel.Modulate:
                    composedState = StandardIndicatorState.Flashing;
                    ledIndex = 32;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("state");
            }
            SetSingleLed(ch2SignalIndex, StandardIndicatorState.Off);
            SetSingleLed(ledIndex, composedState);
            ch2SignalIndex = ledIndex;
        }

        /// <summary>
        /// Half maps to LedOn with 10 as the third argument, Full to LedOn with 100, and Flashing
        /// to LedFlash with 100. Off and any other value keep LedState's zero value and 0.
        /// </summary>
        private void SetSingleLed(int ledId, StandardIndicatorState indicatorState)
        {
            int r = 0;
            LedState color = 0;
            switch (indicatorState)
            {
                case StandardIndicatorState.Half:
                    {
                        r = 10;
                        color = LedState.LedOn;
                        break;
                    }
                case StandardIndicatorState.Full:
                    {
                        r = 100;
                        color = LedState.LedOn;
                        break;
                    }
                case StandardIndicatorState.Flashing:
                    {
                        r = 100;
                        color = LedState.LedFlash;
                        break;
                    }
            }
            // The mapping is computed, but with no control nothing is sent and no error is raised.
            if (ledControl == null)
                return;
            try
            {
                ledControl.SetSingleColoredDiode(ledId, color, r);
            }
            catch (Exception e)
            {
                // That one exception, matched by its type's full name, is swallowed and the write
                // is lost. Any other exception is rethrown with its stack trace intact.
                if (e.GetType().FullName != "ZenveNo.InterfaceRemoteControl.ObjectInvalidException") throw;
            }
        }

        #endregion
        #region IDisposable Members

        /// <summary>
        /// Empty: ledControl is kept as is, and the static indexes carry over to any later
        /// instance.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
