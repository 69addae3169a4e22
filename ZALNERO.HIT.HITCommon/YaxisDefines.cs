using System;
using System.Collections.Generic;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The y-axis range of the HIT charts: the whole range (-40 to 200 dB) the axis may be shifted
    /// through in 10 dB steps, the default window of each test and the labels of a window.
    /// </summary>
    public static class YaxisDefines
    {
        private const double Step = 10d;

        private const double LowestValue = -40d;

        private const double HighestValue = 200d;

        public static double MinValue()
        {
            return LowestValue;
        }

        public static double MaxValue()
        {
            return HighestValue;
        }

        /// <summary>
        /// Distortion is shown in percent (0 to 100), every other test in dB.
        /// </summary>
        public static double MinValue(HITTestTypes testType)
        {
            return IsPercent(testType) ? 0d : LowestValue;
        }

        public static double MaxValue(HITTestTypes testType)
        {
            return IsPercent(testType) ? 100d : HighestValue;
        }

        public static double DefaultMinValue(HITTestTypes testType)
        {
            if (IsPercent(testType))
            {
                return 0d;
            }
            return IsGain(testType) ? -10d : 40d;
        }

        public static double DefaultMaxValue(HITTestTypes testType)
        {
            if (IsPercent(testType))
            {
                return 100d;
            }
            return IsGain(testType) ? 70d : 140d;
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
        /// The bound shifted up by one grid interval (a tenth) of the window from min to max.
        /// </summary>
        public static double GetNextValue(double value, double max, double min)
        {
            return value + (max - min) / 10d;
        }

        public static double GetPreviousValue(double value, double max, double min)
        {
            return value - (max - min) / 10d;
        }

        /// <summary>
        /// The label positions of the window from one bound to the other (either order), every
        /// 10 dB, or every 10 % for distortion.
        /// </summary>
        public static double[] GetRange(HITTestTypes testType, double first, double second)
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

        private static bool IsPercent(HITTestTypes testType)
        {
            return testType == HITTestTypes.HarmonicDistortion || testType == HITTestTypes.CoilHarmonicDistortion
                || testType == HITTestTypes.IntermodulationDistortion || testType == HITTestTypes.distortionTHD
                || testType == HITTestTypes.distortionIMD;
        }

        private static bool IsGain(HITTestTypes testType)
        {
            return testType == HITTestTypes.GainCurve || testType == HITTestTypes.FullOnGain
                || testType == HITTestTypes.CoilFullOnGain || testType == HITTestTypes.ReferenceTestGain;
        }
    }
}
