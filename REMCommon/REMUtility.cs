using System;
using System.ComponentModel;
using System.Reflection;

namespace REMCommon
{
    /// <summary>
    /// Small rules the REM screens share: how a stimulus is recorded, which curve kind a test
    /// measures, the text of an enum value.
    /// </summary>
    public static class REMUtility
    {
        /// <summary>
        /// Chirps and ramps are swept, speech and recorded sounds are analysed as a linear
        /// spectrum; the intermodulation stimulus is measured band by band, every other one by FFT.
        /// </summary>
        public static RecordingType RecordingType(StimulusType stimulusType)
        {
            switch (stimulusType)
            {
                case StimulusType.chirp:
                case StimulusType.ramp:
                    return REMCommon.RecordingType.Sweep;
                case StimulusType.SpeechWeighted:
                case StimulusType.CustomSound:
                    return REMCommon.RecordingType.Linear;
                case StimulusType.IntermodulationDistortionAudiogram:
                    return REMCommon.RecordingType.Narrowband;
                default:
                    return REMCommon.RecordingType.TFT;
            }
        }

        /// <summary>
        /// The text of the value's Description attribute, else its name.
        /// </summary>
        public static string GetDescriptionFromEnum(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            if (field != null)
            {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes.Length > 0)
                {
                    return attributes[0].Description;
                }
            }
            return value.ToString();
        }

        /// <summary>
        /// The curve kind a test measures.
        /// </summary>
        public static MeasurementGroup GetTestGroup(REMTestType testType)
        {
            switch (testType)
            {
                case REMTestType.REIG:
                case REMTestType.InsertionGainContinuous:
                    return MeasurementGroup.Gain;
                case REMTestType.AC:
                case REMTestType.InputOutputIndependentTest:
                    return MeasurementGroup.InputOutput;
                case REMTestType.ResponseGainInputOutput:
                    return MeasurementGroup.ResponseGainInputOutput;
                case REMTestType.SpeechMap:
                    return MeasurementGroup.SpeechMap;
                case REMTestType.VSP:
                    return MeasurementGroup.VisibleSpeech;
                default:
                    return MeasurementGroup.Response;
            }
        }

        /// <summary>
        /// The tests whose ears are shown side by side on the dual screen.
        /// </summary>
        public static bool TestTypeIsInDualScreen(REMTestType testType)
        {
            return testType != REMTestType.Pause && testType != REMTestType.None && testType != REMTestType.ResponseGainInputOutput;
        }

        /// <summary>
        /// The speech level of a speech stimulus changes with the vocal effort it stands for.
        /// </summary>
        public static bool ApplyVocalEffort(StimulusType stimulusType)
        {
            return RecordingType(stimulusType) == REMCommon.RecordingType.Linear;
        }
    }
}
