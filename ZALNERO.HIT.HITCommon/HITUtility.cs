namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// Small rules of the HIT tests.
    /// </summary>
    public static class HITUtility
    {
        /// <summary>
        /// How a stimulus is measured: a recorded sound is played live, a continuous noise
        /// is measured at one level over all frequencies at once, a scanned noise or beep has
        /// no recording; every other stimulus is swept.
        /// </summary>
        public static RecordingType RecordingType(StimulusType stimulus)
        {
            switch (stimulus)
            {
                case StimulusType.UserDefinedSound:
                    return HITCommon.RecordingType.LIVE;
                case StimulusType.Cont_Stim_Noise:
                    return HITCommon.RecordingType.TwoDimensionalNoGlobalOrSweptLevel;
                case StimulusType.None:
                case StimulusType.Undefined:
                    return HITCommon.RecordingType.RecordingIsAbsent;
                default:
                    return HITCommon.RecordingType.TwoDimensionalNoGlobalOrSweptLevel;
            }
        }
    }
}
