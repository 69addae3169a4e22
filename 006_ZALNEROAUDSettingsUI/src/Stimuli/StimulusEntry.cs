// AUD
using ZALNERO.AUD.AUDCommon.Enums;


namespace Stimuli
{
    /// <summary>
    /// Pairs a WaveSpeechStimulusType value with the text shown for it.
    /// </summary>
    internal class StimulusEntry
    {
        public WaveSpeechStimulusType StimulusType;
        public string Label;

        public StimulusEntry(WaveSpeechStimulusType stimulusType, string text)
        {
            StimulusType = stimulusType;
            Label = text;
        }

        /// <summary>
        /// Controls that render items through ToString display Label instead of the class name.
        /// </summary>
        public override string ToString()
        {
            return Label;
        }

    }
}
