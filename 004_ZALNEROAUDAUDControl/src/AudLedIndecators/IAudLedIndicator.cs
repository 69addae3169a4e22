/*
 * Defines a disposable LED indicator contract plus two enums that name integer codes: Indicator
 * lists fourteen indicators numbered 0 to 13, and StandardIndicatorState lists four states from
 * Off to Flashing. SetLedIndicator itself takes plain ints rather than these enum types.
 */
using System;

namespace ZALNERO.AUD.AUDControl.AudLedIndecators
{
    public interface IAudLedIndicator : IDisposable
    {
        /// <summary>
        /// Sets the indicator.
        /// </summary>
        /// <param name="indicator">Indicator to set.</param>
        /// <param name="state">State of the indicator.</param>
        void SetLedIndicator(int indicator, int state);
    }

    public enum Indicator
    {
        ExtendedRange = 0,
        Monitor1 = 1,
        Monitor2 = 2,
        TalkBack = 3,
        Masking = 4,
        Sync = 5,
        PresentationModeChannel1 = 6,
        PresentationModeChannel2 = 7,
        PulseMode = 8,
        TransducerChannel1 = 9,
        TransducerChannel2 = 10,
        SignalTypeChannel1 = 11,
        SignalTypeChannel2 = 12,
        StepSize = 13,
    }

    public enum StandardIndicatorState
    {
        Off = 0,
        Half = 1,
        Full = 2,
        Flashing = 3
    }
}
