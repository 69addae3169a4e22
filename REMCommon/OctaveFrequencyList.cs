using System;
using Grid = ZALNERO.HIT.HITCommon.OctaveFrequencyList;

namespace REMCommon
{
    /// <summary>
    /// The frequency grid the REM settings' frequency scroll bars move through: HIT's 1/24-octave
    /// grid (index 16 is 100 Hz, 96 is 1000 Hz, 176 is 10 kHz), with the steps as numbers of
    /// indices. An analysis band width moves them in steps of its own width.
    /// </summary>
    public class OctaveFrequencyList
    {
        public int GetFrequency(int index)
        {
            return Grid.GetFrequency(index);
        }

        /// <summary>
        /// The index of the grid frequency nearest to the given one.
        /// </summary>
        public int GetIndexForFrequency(double frequency)
        {
            return Grid.GetIndexForFrequency(frequency);
        }

        /// <summary>
        /// The index nearest to the frequency that lies on the grid of the given step.
        /// </summary>
        public int GetNearestFrequencyIndex(double frequency, int step)
        {
            return Grid.GetNearestFrequencyIndex(frequency, (Grid.OctaveStep)Math.Max(1, step));
        }

        public int GetNextFrequency(double frequency, int step)
        {
            return Grid.GetNextFrequency(frequency, (Grid.OctaveStep)step);
        }

        public int GetPreviousFrequency(double frequency, int step)
        {
            return Grid.GetPreviousFrequency(frequency, (Grid.OctaveStep)step);
        }

        /// <summary>
        /// The grid frequencies from the one nearest to lowest up to highest, in the method's
        /// steps (e.g. third-octave steps from 125 Hz: 125, 157, 198 ...).
        /// </summary>
        public System.Collections.Generic.List<double> GetValidFrequencies(int lowest, int highest, RecordingMethod method)
        {
            System.Collections.Generic.List<double> frequencies = new System.Collections.Generic.List<double>();
            int step = GetOctavestep(method);
            for (int index = GetIndexForFrequency(lowest); index <= Grid.LastIndex && GetFrequency(index) <= highest; index += step)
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
