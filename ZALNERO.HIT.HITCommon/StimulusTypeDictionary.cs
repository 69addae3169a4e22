using System;
using System.Collections.Generic;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The text a stimulus is listed under in the stimulus drop-down, and back.
    /// </summary>
    public static class StimulusTypeDictionary
    {
        public static string GetStimulusTypeText(StimulusType stimulus)
        {
            return stimulus.ToString();
        }

        /// <summary>
        /// A text that names no stimulus gives StimulusType.Undefined.
        /// </summary>
        public static StimulusType GetStimulusTypeEnum(string text)
        {
            foreach (StimulusType stimulus in Enum.GetValues(typeof(StimulusType)))
            {
                if (GetStimulusTypeText(stimulus) == text)
                {
                    return stimulus;
                }
            }
            return StimulusType.Undefined;
        }
    }
}
