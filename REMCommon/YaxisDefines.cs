using System;
using System.Collections.Generic;

namespace REMCommon
{
    /// <summary>
    /// The y-axis range of the REM charts: the whole range (-40 to 160 dB) the axis may be shifted
    /// through in 10 dB steps, the default window of each curve kind and the labels of a window.
    /// </summary>
    public static class YaxisDefines
    {
        private const double Step = 10d;

        private const double LowestValue = -40d;

        private const double HighestValue = 160d;

        public static double MinValue()
        {
            return LowestValue;
        }

        public static double MaxValue()
        {
            return HighestValue;
        }

        /// <summary>
        /// Gain curves are shown from -10 to 70 dB, every other curve kind from 0 to 140 dB SPL.
        /// </summary>
        public static double DefaultMinValue(MeasurementGroup group)
        {
            return group == MeasurementGroup.Gain ? -10d : 0d;
        }

        public static double DefaultMaxValue(MeasurementGroup group)
        {
            return group == MeasurementGroup.Gain ? 70d : 140d;
        }

        public static double GetNextValue(double value)
        {
            return Math.Min(HighestValue, value + Step);
        }

        public static double GetPreviousValue(double value)
        {
            return Math.Max(LowestValue, value - Step);
        }

        /// <summary>
        /// The label positions of the window from one bound to the other (either order), every 10 dB.
        /// </summary>
        public static double[] GetRange(double first, double second)
        {
            double min = Math.Min(first, second);
            double max = Math.Max(first, second);
            List<double> labels = new List<double>();
            for (double value = Math.Ceiling(min / Step) * Step; value <= max; value += Step)
            {
                labels.Add(value);
            }
            return labels.ToArray();
        }
    }
}
