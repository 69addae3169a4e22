using System;

namespace REMCommon
{
    /// <summary>
    /// The frequency grid the REM settings' frequency scroll bars move through: 1/24-octave steps
    /// from 62.5 Hz over nine octaves, each rounded to whole hertz (index 16 is 100 Hz, 96 is
    /// 1000 Hz, 176 is 10 kHz). An analysis band width moves them in steps of its own width.
    /// </summary>
    public class OctaveFrequencyList
    {
        private const double BaseFrequency = 62.5d;

        private const int StepsPerOctave = 24;

        private const int LastIndex = 9 * StepsPerOctave;

        public int GetFrequency(int index)
        {
            index = Math.Max(0, Math.Min(LastIndex, index));
            return (int)Math.Round(BaseFrequency * Math.Pow(2d, (double)index / StepsPerOctave));
        }

        /// <summary>
        /// The index of the grid frequency nearest to the given one.
        /// </summary>
        public int GetIndexForFrequency(double frequency)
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
        public int GetNearestFrequencyIndex(double frequency, int step)
        {
            int index = GetIndexForFrequency(frequency);
            step = Math.Max(1, step);
            return Math.Min(LastIndex - LastIndex % step, (int)Math.Round((double)index / step) * step);
        }

        public int GetNextFrequency(double frequency, int step)
        {
            return GetFrequency(GetIndexForFrequency(frequency) + step);
        }

        public int GetPreviousFrequency(double frequency, int step)
        {
            return GetFrequency(GetIndexForFrequency(frequency) - step);
        }

        /// <summary>
        /// The number of grid indices one band of the analysis spans (a third octave without one).
        /// </summary>
        /// <summary>
        /// The grid frequencies from the one nearest to lowest up to highest, in the method's
        /// steps (e.g. third-octave steps from 125 Hz: 125, 157, 198 ...).
        /// </summary>
        public System.Collections.Generic.List<double> GetValidFrequencies(int lowest, int highest, RecordingMethod method)
        {
            System.Collections.Generic.List<double> frequencies = new System.Collections.Generic.List<double>();
            int step = GetOctavestep(method);
            for (int index = GetIndexForFrequency(lowest); index <= LastIndex && GetFrequency(index) <= highest; index += step)
            {
                frequencies.Add(GetFrequency(index));
            }
            return frequencies;
        }

        public int GetOctavestep(RecordingMethod method)
        {
            switch (method)
            {
                case RecordingMethod.SixthOctave:
                    return 4;
                case RecordingMethod.TwelfthOctave:
                    return 2;
                case RecordingMethod.TwentyFourthOctave:
                    return 1;
                default:
                    return 8;
            }
        }
    }
}
