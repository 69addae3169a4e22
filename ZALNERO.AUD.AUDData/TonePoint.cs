using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// The thresholds of one frequency of a tone curve: unmasked, and masked with the level of
    /// the masking noise.
    /// </summary>
    public class TonePoint
    {
        public TonePoint()
        {
            UmaskedThresholdStatus = ThresholdStatus.Unknown;
            MaskedThresholdStatus = ThresholdStatus.Unknown;
        }

        public TonePoint(int frequency)
            : this()
        {
            Frequency = frequency;
        }

        /// <param name="maskedIntensity">The masked threshold; int.MinValue for none.</param>
        public TonePoint(int frequency, double intensity, double maskedIntensity, ThresholdStatus status, string comment, ConductionTypes conduction)
            : this(frequency)
        {
            HasUnmaskedThreshold = true;
            UnmaskedIntensity = intensity;
            UmaskedThresholdStatus = status;
            if (maskedIntensity != int.MinValue)
            {
                HasMaskedThreshold = true;
                MaskedThersholdIntensity = maskedIntensity;
                MaskedThresholdStatus = status;
            }
            Comment = comment;
            Conduction = conduction;
        }

        [XmlAttribute]
        public int Frequency { get; set; }

        [XmlAttribute]
        public string Comment { get; set; }

        [XmlAttribute]
        public ConductionTypes Conduction { get; set; }

        [XmlAttribute]
        public bool HasUnmaskedThreshold { get; set; }

        [XmlAttribute]
        public double UnmaskedIntensity { get; set; }

        [XmlAttribute]
        public ThresholdStatus UmaskedThresholdStatus { get; set; }

        [XmlAttribute]
        public bool HasMaskedThreshold { get; set; }

        [XmlAttribute]
        public double MaskedThersholdIntensity { get; set; }

        /// <summary>
        /// The level of the masking noise on the other ear when the masked threshold was stored.
        /// </summary>
        [XmlAttribute]
        public double MaskedThresholdIntensityMasked { get; set; }

        [XmlAttribute]
        public ThresholdStatus MaskedThresholdStatus { get; set; }

        /// <summary>
        /// The threshold that counts: the masked one where there is one.
        /// </summary>
        [XmlIgnore]
        public double Intensity
        {
            get { return HasMaskedThreshold ? MaskedThersholdIntensity : UnmaskedIntensity; }
        }
    }
}
