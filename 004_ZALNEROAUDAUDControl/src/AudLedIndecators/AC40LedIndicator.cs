/*
 * Translates indicator and state numbers given to SetLedIndicator into single-colored diode writes
 * on an ILedControl. Simple on/off indicators go straight to SetSingleLed. Grouped indicators
 * (step size, pulse mode, presentation mode, transducer and signal type per channel) go to Switch
 * methods. Most of those turn off the diode remembered in a static index field, light the new one
 * and store its number. The static FullCh1 and FullCh2 flags, set from outside, make some
 * transducers light a pair of diodes. SetSingleLed is the only place that touches the hardware: it
 * skips a null control and ignores one exception type, named as a string.
 */
using System;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware.Auxiliary;
using ZALNERO.AUD.AUDCommon.Enums;

namespace ZALNERO.AUD.AUDControl.AudLedIndecators
{
    /// <summary>
    /// Besides ledControl, the class keeps no per-instance state. Which diode is lit in each group
    /// lives in static fields.
    /// </summary>
    internal class AC40LedIndicator : IAudLedIndicator
    {
        /// <summary>
        /// Receives every diode write. When it is null, the Switch methods still update the static
        /// indexes, but nothing reaches hardware.
        /// </summary>
        private readonly ILedControl ledControl;

        /// <summary>
        /// A null ledControl is accepted and stored. The clearing loop below and every LED update
        /// are skipped in that case.
        /// </summary>
        internal AC40LedIndicator(ILedControl ledControl)
        {
            this.ledControl = ledControl;
            if (ledControl == null) return;
            // The loop starts at 1, so diode 0 is never cleared here. With a SingleDiodeCount of
            // 51, it writes Off to diodes 1 through 50.
            for (var i = 1; i < ledControl.SingleDiodeCount; i++)
                ledControl.SetSingleColoredDiode(i, LedState.LedOff, 0);
        }

        #region static members

        /// <summary>
        /// Each index holds the diode currently lit in its group, so the next switch can turn it
        /// off. They start at 0, so the first switch in a group writes Off to diode 0. Because they
        /// are static, every instance shares them, and a new instance inherits whatever the last
        /// one left lit.
        /// </summary>
        private static int ch1SignalIndex;
        private static int ch1TransducerIndex;
        /// <summary>
        /// -1 means no second channel-1 transducer diode is lit. Only the FullCh1 branches store a
        /// real diode number here, and the single-diode path resets it to -1.
        /// </summary>
        private static int ch1TransducerIndex2 = -1;
        private static int ch2TransducerIndex;
        private static int ch2TransducerIndex2 = -1;
        private static int ch2SignalIndex;
        private static int stepSizeIndex;

        /// <summary>
        /// Read only by the transducer switches, so a change takes effect at the next transducer
        /// update. On channel 1 the pairs are 11/13, 17/18 and 12/14. On channel 2 they are 44/46,
        /// 49/50 and 45/47. Either member of a pair produces the same result.
        /// </summary>
        private static bool fullCh1 = false;
        private static bool fullCh2 = false;

        public static bool FullCh1 { get { return fullCh1; } set { fullCh1 = value; } }
        public static bool FullCh2 { get { return fullCh2; } set { fullCh2 = value; } }
#endregion

        #region IAudLedIndicator Members

        /// <summary>
        /// The indicator is cast to Indicator, and values with no case change nothing. For the
        /// first six cases, state is cast straight to StandardIndicatorState, so the caller must
        /// pass that enum's numeric value. The other cases hand the raw int to a Switch method that
        /// interprets it.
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
                    // Diode 23 is also the channel-2 Mcl transducer diode, so the Masking
                    // indicator and that transducer write the same diode.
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
        /// States 0, 1 and 2 light diodes 28, 29 and 30. Any other state returns before any diode
        /// or stored index is touched, so unknown values are ignored rather than rejected.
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
            // Off is written before Full, so repeating a state still leaves its diode lit. For
            // example, state 1 twice writes Off 29 and then Full 29. Reversing the two writes
            // would leave it dark.
            SetSingleLed(stepSizeIndex, StandardIndicatorState.Off);
            SetSingleLed(newStepSizeIndex, StandardIndicatorState.Full);
            stepSizeIndex = newStepSizeIndex;
        }


        /// <summary>
        /// Uses diodes 21 and 22 and keeps no stored index. Tone lights 22, Pulse lights 21, and
        /// Continuous turns both off. Any other value throws before anything is written.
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
        /// Only state 0 lights 19. Every other value, including negatives and large numbers, lights
        /// 20, so no input is rejected here.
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
        /// Writes all four of diodes 40 to 43 on each call, so at most one stays lit whatever was
        /// lit before. None turns all four off. Unknown values throw before any write.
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
        /// With FullCh1 set, a paired transducer turns off both remembered diodes, lights its pair,
        /// stores both numbers and returns early. Every other case reaches the shared tail, which
        /// lights one diode. Mask returns with nothing changed. An OutputChannel value with no case
        /// leaves transducerId at 0, so the tail turns off the current diode and lights diode 0.
        /// </summary>
        private void SwitchTransducerCh1(int state)
        {
            var transducerId = 0;
            switch ((OutputChannel)state)
            {
                case OutputChannel.Speaker:
                    transducerId = 11;
                    if (FullCh1)
                    {
                        SetSingleLed(ch1TransducerIndex, StandardIndicatorState.Off);
                        SetSingleLed(ch1TransducerIndex2, StandardIndicatorState.Off);
                        SetSingleLed(11, StandardIndicatorState.Full);
                        SetSingleLed(13, StandardIndicatorState.Full);
                        ch1TransducerIndex = 11;
                        ch1TransducerIndex2 = 13;
                        return;
                    }
                   
                    break;
                case OutputChannel.Sk260:
                    transducerId = 13;
                    if (FullCh1)
                    {
                        SetSingleLed(ch1TransducerIndex, StandardIndicatorState.Off);
                        SetSingleLed(ch1TransducerIndex2, StandardIndicatorState.Off);
                        SetSingleLed(11, StandardIndicatorState.Full);
                        SetSingleLed(13, StandardIndicatorState.Full);
                        ch1TransducerIndex = 11;
                        ch1TransducerIndex2 = 13;
                        return;
                    }
                    break;
                case OutputChannel.Skb:
                    // Skb and UnitedForceFrequency have no pair, so they take the single-diode
                    // tail even while FullCh1 is set.
                    transducerId = 15;
                    break;
                case OutputChannel.UnitedForceFrequency:
                    transducerId = 16;
                    break;
                case OutputChannel.B71:
                    transducerId = 17;
                    if (FullCh1)
                    {
                        SetSingleLed(ch1TransducerIndex, StandardIndicatorState.Off);
                        SetSingleLed(ch1TransducerIndex2, StandardIndicatorState.Off);
                        SetSingleLed(17, StandardIndicatorState.Full);
                        SetSingleLed(18, StandardIndicatorState.Full);
                        ch1TransducerIndex = 17;
                        ch1TransducerIndex2 = 18;
                        return;
                    }
                    break;
                case OutputChannel.BC352:
                    transducerId = 18;
                    if (FullCh1)
                    {
                        SetSingleLed(ch1TransducerIndex, StandardIndicatorState.Off);
                        SetSingleLed(ch1TransducerIndex2, StandardIndicatorState.Off);
                        SetSingleLed(17, StandardIndicatorState.Full);
                        SetSingleLed(18, StandardIndicatorState.Full);
                        ch1TransducerIndex = 17;
                        ch1TransducerIndex2 = 18;
                        return;
                    }
                    break;
                case OutputChannel.DD45:
                    transducerId = 12;
                    if (FullCh1)
                    {
                        SetSingleLed(ch1TransducerIndex, StandardIndicatorState.Off);
                        SetSingleLed(ch1TransducerIndex2, StandardIndicatorState.Off);
                        SetSingleLed(12, StandardIndicatorState.Full);
                        SetSingleLed(14, StandardIndicatorState.Full);
                        ch1TransducerIndex = 12;
                        ch1TransducerIndex2 = 14;
                        return;
                    }
                    break;
                case OutputChannel.DD45Cushion:
                    transducerId = 14;
                    if (FullCh1)
                    {
                        SetSingleLed(ch1TransducerIndex, StandardIndicatorState.Off);
                        SetSingleLed(ch1TransducerIndex2, StandardIndicatorState.Off);
                        SetSingleLed(12, StandardIndicatorState.Full);
                        SetSingleLed(14, StandardIndicatorState.Full);
                        ch1TransducerIndex = 12;
                        ch1TransducerIndex2 = 14;
                        return;
                    }
                    break;
                case OutputChannel.Mask:
                    return;
            }
            // Example: after the DD45 pair lit 12 and 14, an Skb update writes Off 12. It then
            // sees index2 = 14, writes Off 14 and resets index2 to -1. Finally it writes Full 15
            // and stores 15. The reset keeps a later single update from writing Off to 14 again.
            SetSingleLed(ch1TransducerIndex, StandardIndicatorState.Off);
            if (ch1TransducerIndex2 != -1)
            {
                SetSingleLed(ch1TransducerIndex2, StandardIndicatorState.Off);
                ch1TransducerIndex2 = -1;
            }
            SetSingleLed(transducerId, StandardIndicatorState.Full);
            ch1TransducerIndex = transducerId;
        }

        /// <summary>
        /// Same scheme as channel 1, using FullCh2 and diodes 44 to 50. IPhone (48) and Mcl (23)
        /// always take the single path. Skb and UnitedForceFrequency have no case here, so they
        /// fall through with transducerId 0 and light diode 0.
        /// </summary>
        private void SwitchTransducerCh2(int state)
        {
            var transducerId = 0;
            switch ((OutputChannel)state)
            {
                case OutputChannel.Speaker:
                    transducerId = 44;
                    if (FullCh2)
                    {
                        SetSingleLed(ch2TransducerIndex, StandardIndicatorState.Off);
                        SetSingleLed(ch2TransducerIndex2, StandardIndicatorState.Off);
                        SetSingleLed(44, StandardIndicatorState.Full);
                        SetSingleLed(46, StandardIndicatorState.Full);
                        ch2TransducerIndex = 44;
                        ch2TransducerIndex2 = 46;
                        return;
                    }
                    break;
                case OutputChannel.Sk260:
                    transducerId = 46;
                    if (FullCh2)
                    {
                        SetSingleLed(ch2TransducerIndex, StandardIndicatorState.Off);
                        SetSingleLed(ch2TransducerIndex2, StandardIndicatorState.Off);
                        SetSingleLed(44, StandardIndicatorState.Full);
                        SetSingleLed(46, StandardIndicatorState.Full);
                        ch2TransducerIndex = 44;
                        ch2TransducerIndex2 = 46;
                        return;
                    }
                    break;
                case OutputChannel.B71:
                    transducerId = 49;
                    if (FullCh2)
                    {
                        SetSingleLed(ch2TransducerIndex, StandardIndicatorState.Off);
                        SetSingleLed(ch2TransducerIndex2, StandardIndicatorState.Off);
                        SetSingleLed(49, StandardIndicatorState.Full);
                        SetSingleLed(50, StandardIndicatorState.Full);
                        ch2TransducerIndex = 49;
                        ch2TransducerIndex2 = 50;
                        return;
                    }
                    break;
                case OutputChannel.BC352:
                    transducerId = 50;
                    if (FullCh2)
                    {
                        SetSingleLed(ch2TransducerIndex, StandardIndicatorState.Off);
                        SetSingleLed(ch2TransducerIndex2, StandardIndicatorState.Off);
                        SetSingleLed(49, StandardIndicatorState.Full);
                        SetSingleLed(50, StandardIndicatorState.Full);
                        ch2TransducerIndex = 49;
                        ch2TransducerIndex2 = 50;
                        return;
                    }
                    break;
                case OutputChannel.DD45:
                    transducerId = 45;
                    if (FullCh2)
                    {
                        SetSingleLed(ch2TransducerIndex, StandardIndicatorState.Off);
                        SetSingleLed(ch2TransducerIndex2, StandardIndicatorState.Off);
                        SetSingleLed(45, StandardIndicatorState.Full);
                        SetSingleLed(47, StandardIndicatorState.Full);
                        ch2TransducerIndex = 45;
                        ch2TransducerIndex2 = 47;
                        return;
                    }
                    break;
                case OutputChannel.DD45Cushion:
                    transducerId = 47;
                    if (FullCh2)
                    {
                        SetSingleLed(ch2TransducerIndex, StandardIndicatorState.Off);
                        SetSingleLed(ch2TransducerIndex2, StandardIndicatorState.Off);
                        SetSingleLed(45, StandardIndicatorState.Full);
                        SetSingleLed(47, StandardIndicatorState.Full);
                        ch2TransducerIndex = 45;
                        ch2TransducerIndex2 = 47;
                        return;
                    }
                    break;
                case OutputChannel.IPhone:
                    transducerId = 48;
                    break;
                case OutputChannel.Mcl:
                    // Diode 23 is shared with the Masking indicator. A later Masking update can
                    // therefore turn it off while ch2TransducerIndex still says 23.
                    transducerId = 23;
                    break;
                case OutputChannel.Mask:
                    return;
            }
            SetSingleLed(ch2TransducerIndex, StandardIndicatorState.Off);
            if (ch2TransducerIndex2 != -1)
            {
                SetSingleLed(ch2TransducerIndex2, StandardIndicatorState.Off);
                ch2TransducerIndex2 = -1;
            }
            SetSingleLed(transducerId, StandardIndicatorState.Full);
            ch2TransducerIndex = transducerId;
        }

        /// <summary>
        /// Several signal types share a diode. Lc and Hc use 25; Wb3, Wb5, Mf and Ltass use 27; the
        /// three Bbn values use 3. None keeps ledIndex 0, so it writes Full to diode 0. Modulate
        /// flashes the warble diode 2 instead of using its own. Unknown values throw before any
        /// write, so the stored index stays accurate.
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
            // Off comes before the new state, so moving between two values on one diode ends with
            // it lit. For example, Wb3 then Mf writes Off 27 and then Full 27. Warble then
            // Modulate writes Off 2 and then Flashing 2.
            SetSingleLed(ch1SignalIndex, StandardIndicatorState.Off);
            SetSingleLed(ledIndex, composedState);
            ch1SignalIndex = ledIndex;
        }

        /// <summary>
        /// Channel-2 counterpart using diodes 31 to 39, with the same sharing. Lc and Hc use 35;
        /// Wb3, Wb5, Mf and Ltass use 39; Bbn uses 33; Modulate flashes 32.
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
        /// Every diode write passes through here. Half maps to LedOn with 10 as the third argument.
        /// Full maps to LedOn with 100, and Flashing to LedFlash with 100. Off and any other value
        /// keep LedState's zero value and 0.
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
            // The mapping is computed first, but with no control nothing is sent and no error is
            // raised.
            if (ledControl == null)
                return;
            try
            {
                ledControl.SetSingleColoredDiode(ledId, color, r);
            }
            catch (Exception e)
            {
                // The exception is matched by its type's full name as a string, so this code needs
                // no reference to that type. That one exception is swallowed and the write is
                // lost. Any other exception is rethrown with a bare throw, which keeps its
                // original stack trace.
                if (e.GetType().FullName != "ZenveNo.InterfaceRemoteControl.ObjectInvalidException") throw;
            }
        }

        #endregion


        #region IDisposable Members

        /// <summary>
        /// Empty: ledControl is neither released nor cleared. The static indexes keep their values
        /// for the next instance.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
