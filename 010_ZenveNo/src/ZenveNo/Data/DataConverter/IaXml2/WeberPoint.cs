/*
 * Holds one frequency, intensity and status triple for a Weber result. It orders by frequency
 * alone for sorting and copies field by field. The constructor's int.MinValue and -1 values are
 * overwritten at once by the arguments.
 */
using System;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZenveNo.Data.DataConverter.IaXml2
{
    public class WeberPoint : IComparable, ICloneable
    {
        protected double frequency;
        protected double intensity;
        protected ThresholdStatus status;

        public WeberPoint(double Frequency, double Intensity, ThresholdStatus Status)
        {
            //inicializacia z konstruktora objektu
            frequency = int.MinValue;
            intensity = int.MinValue;
            status = (ThresholdStatus)(-1);

            frequency = Frequency;
            intensity = Intensity;
            status = Status;
        }

        public double Intensity
        {
            get
            {
                return intensity;
            }
            set
            {
                intensity = value;
            }
        }

        public ThresholdStatus Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public double Frequency
        {
            get
            {
                return frequency;
            }
            set
            {
                frequency = value;
            }
        }


        #region IComparable Members

        /// <summary>
        /// Intensity and status do not take part, so equal frequencies compare as 0; a
        /// non-WeberPoint obj fails the cast.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (frequency > ((WeberPoint)obj).frequency)
                return 1;
            if (frequency < ((WeberPoint)obj).frequency)
                return -1;

            return 0;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Every field is a value type, so the copy is fully independent.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone() as WeberPoint;
        }

        #endregion
    }
}
