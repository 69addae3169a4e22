using System;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZenveNo.Data.DataConverter.IaXml2
{
    /// <summary>
    /// One speech result: presentation level, masking level (int.MinValue when unmasked), score
    /// in percent, number of words and status.
    /// </summary>
    public class SpeechPoint : ICloneable
    {
        protected double intensity;
        protected double intensityMask;
        protected double score;
        protected int words;
        protected ThresholdStatus status;

        /// <summary>
        /// Values are stored as given, with no range check.
        /// </summary>
        public SpeechPoint(double Intensity, double IntensityMask, double Score, int Words, ThresholdStatus Status)
        {
            intensity = Intensity;
            intensityMask = IntensityMask;
            score = Score;
            words = Words;
            status = Status;
        }

        public double Intensity
        {
            get { return intensity; }
            set { intensity = value; }
        }

        public double IntensityMask
        {
            get { return intensityMask; }
            set { intensityMask = value; }
        }

        public double Score
        {
            get { return score; }
            set { score = value; }
        }

        public int Words
        {
            get { return words; }
            set { words = value; }
        }

        public ThresholdStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        #region ICloneable Members

        public object Clone()
        {
            // All fields are value types, so this shallow copy shares nothing with the original.
            return MemberwiseClone() as SpeechPoint;
        }

        #endregion
    }
}
