/*
 * Holds one frequency's thresholds: a masked one (intensity, masking level, status), an unmasked
 * one (intensity, status), plus a comment and transducer. int.MinValue marks an absent number and
 * (ThresholdStatus)(-1) an absent status. The public constructor files one intensity as masked or
 * unmasked. The internal one starts every field absent so a loader can fill properties. Points
 * order by frequency alone and copy field by field.
 */
using System;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZenveNo.Data.DataConverter.IaXml2
{
    public class TonePoint : IComparable, ICloneable
    {
        protected double frequency;
        protected double intensityMT;
        protected double intensityMTMask;
        protected ThresholdStatus statusMT;
        protected double intensityUT;
        protected ThresholdStatus statusUT;
        protected string strComment;
        protected string strTransducer; //ak aku slsuchadla bola pouzita pri merani

        /// <summary>
        /// IntensityMask decides the slot: any value other than int.MinValue files Intensity and
        /// Status as masked, otherwise as unmasked, and the other slot stays absent. Example: (500,
        /// 40, int.MinValue, s, t) gives UT 40 and MT absent.
        /// </summary>
        public TonePoint(double Frequency, double Intensity, double IntensityMask, ThresholdStatus Status, string strTransducer)
        {
            //inicializacia z konstruktora objektu
            frequency = int.MinValue;
            intensityMT = int.MinValue;
            intensityMTMask = int.MinValue;
            statusMT = (ThresholdStatus) (-1);
            intensityUT = int.MinValue;
            statusUT = (ThresholdStatus) (-1);
            strComment = "";
            this.strTransducer = "";


            frequency = Frequency;
            this.strTransducer = strTransducer;

            if (IntensityMask != int.MinValue)
            {
                intensityMT = Intensity;
                intensityMTMask = IntensityMask;
                statusMT = Status;
            }
            else
            {
                intensityUT = Intensity;
                statusUT = Status;
            }
        }

        public string Comment
        {
            get { return strComment; }
            set { strComment = value; }
        }

        public string Transducer
        {
            get { return strTransducer; }
            set { strTransducer = value; }
        }

        public double IntensityMT
        {
            get
            {
                return intensityMT;
            }
            set
            {
                intensityMT = value;
            }
        }

        public double IntensityMTMasked
        {
            get
            {
                return intensityMTMask;
            }
            set
            {
                intensityMTMask = value;
            }
        }

        public ThresholdStatus StatusMT
        {
            get
            {
                return statusMT;
            }
            set
            {
                statusMT = value;
            }
        }

        public double IntensityUT
        {
            get
            {
                return intensityUT;
            }
            set
            {
                intensityUT = value;
            }
        }

        public ThresholdStatus StatusUT
        {
            get
            {
                return statusUT;
            }
            set
            {
                statusUT = value;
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

        /// <summary>
        /// Needs both the masked intensity and the masking level, so a point whose MT was reset by
        /// DeleteThreshold reports false even if its masking level remains.
        /// </summary>
        public bool HasMaskedThreshold
        {
            get
            {
                return IntensityMT != int.MinValue && intensityMTMask != int.MinValue;
            }
        }

        public bool HasUnmaskedThreshold
        {
            get
            {
                return IntensityUT != int.MinValue;
            }
        }

        /// <summary>
        /// Every number starts at int.MinValue and both statuses at -1, so properties LoadData does
        /// not set read as absent.
        /// </summary>
        internal TonePoint()
        {
            //inicializacia zo struktury suboru
            frequency = int.MinValue;
            intensityMT = int.MinValue;
            intensityMTMask = int.MinValue;
            statusMT = (ThresholdStatus) (-1);
            intensityUT = int.MinValue;
            statusUT = (ThresholdStatus) (-1);
            strComment = "";
            strTransducer = "";
        }

        /// <summary>
        /// Returns masked threshold intensity when a masked threshold exists, otherwise unmasked intensity
        /// </summary>
        /// <returns></returns>
        public double GetMostValuableIntensity()
        {
            // A point with neither threshold returns int.MinValue through IntensityUT.
            if (HasMaskedThreshold)
            {
                return IntensityMT;
            }
            else
                return IntensityUT;
        }

        /// <summary>
        /// Returns masking intensity when a masked threshold exists, otherwise unmasked intensity
        /// </summary>
        /// <returns></returns>
        public double GetMostValuableMaskedIntensity()
        {
            // The fallback is the unmasked test intensity, not a masking level; with neither
            // threshold present it is int.MinValue.
            if (HasMaskedThreshold)
            {
                return intensityMTMask;
            }
            else
                return IntensityUT;
        }

        #region IComparable Members

        /// <summary>
        /// Compares frequency only, so two points at one frequency compare equal whatever their
        /// intensities, and List.Sort, being unstable, may reorder them.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (frequency > ((TonePoint) obj).frequency)
                return 1;
            if (frequency < ((TonePoint) obj).frequency)
                return -1;

            return 0;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// All fields are numbers, enums or immutable strings, so the copy shares nothing that can
        /// change.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone() as TonePoint;
        }

        #endregion
    }
}
