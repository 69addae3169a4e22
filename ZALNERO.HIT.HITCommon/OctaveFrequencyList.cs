using System;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The frequency grid the HIT settings scroll through: 1/24-octave steps from 62.5 Hz over nine
    /// octaves, each rounded to whole hertz. Index 96 is 1000 Hz, and 16 and 32 indices above it lie
    /// the other two HFA frequencies (1600 and 2500 Hz); 16 to 176 spans 100 Hz to 10 kHz.
    /// </summary>
    public static class OctaveFrequencyList
    {
        /// <summary>
        /// A step through the grid; the value is the number of grid indices it spans.
        /// </summary>
        public enum OctaveStep
        {
            STEP_1 = 1,
            Sixteenth16 = 1,
            Eighth8 = 3,
            Quarter4 = 6,
            OneThird = 8,
            Half2 = 12,
            STEP_16 = 16,
            Octave1 = 24
        }

        private const double BaseFrequency = 62.5d;

        private const int StepsPerOctave = 24;

        public const int LastIndex = 9 * StepsPerOctave;

        public static int GetFrequency(int index)
        {
            index = Math.Max(0, Math.Min(LastIndex, index));
            return (int)Math.Round(BaseFrequency * Math.Pow(2d, (double)index / StepsPerOctave));
        }

        /// <summary>
        /// The index of the grid frequency nearest to the given one.
        /// </summary>
        public static int GetIndexForFrequency(double frequency)
        {
            if (frequency <= BaseFrequency)
            {
                return 0;
            }
            int index = (int)Math.Round(Math.Log(frequency / BaseFrequency, 2d) * StepsPerOctave);
            return Math.Min(LastIndex, index);
        }

        /// <summary>
        /// The index nearest to the frequency that lies on the grid of the given step.
        /// </summary>
        public static int GetNearestFrequencyIndex(double frequency, OctaveStep step)
        {
            int index = GetIndexForFrequency(frequency);
            int size = (int)step;
            return Math.Min(LastIndex - LastIndex % size, (int)Math.Round((double)index / size) * size);
        }

        public static int GetNextFrequency(double frequency, OctaveStep step)
        {
            return GetFrequency(GetIndexForFrequency(frequency) + (int)step);
        }

        public static int GetPreviousFrequency(double frequency, OctaveStep step)
        {
            return GetFrequency(GetIndexForFrequency(frequency) - (int)step);
        }

        /// <summary>
        /// The step of a recorded stimulus' octave range: one octave from the named frequency
        /// down is measured in the finer steps.
        /// </summary>
        public static OctaveStep GetOctaveStep(RecordingMethod method)
        {
            switch (method)
            {
                case RecordingMethod.OctaveFrom1000Hz:
                    return OctaveStep.Octave1;
                case RecordingMethod.OctaveFrom2000Hz:
                    return OctaveStep.Half2;
                case RecordingMethod.OctaveFrom4000Hz:
                    return OctaveStep.OneThird;
                case RecordingMethod.OctaveFrom8000Hz:
                    return OctaveStep.Quarter4;
                default:
                    return OctaveStep.Octave1;
            }
        }
    }
}
