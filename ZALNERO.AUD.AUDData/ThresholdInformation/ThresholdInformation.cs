using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData.ThresholdInformation
{
    /// <summary>
    /// What the symbol editor's SymbolManager looks a symbol up by, read from a stored result: a
    /// tone point (masked or unmasked threshold), a speech point, an MLD result or a Weber point.
    /// </summary>
    public class ThresholdInformation : IThresholdInfo
    {
        /// <summary>
        /// The curve's own condition is used, as with comparison false.
        /// </summary>
        public ThresholdInformation(ToneData data, TonePoint point, bool masked)
            : this(data, point, masked, false)
        {
        }

        /// <param name="comparison">True for a curve of an earlier session drawn for comparison:
        /// its symbol is looked up as the aided condition's.</param>
        public ThresholdInformation(ToneData data, TonePoint point, bool masked, bool comparison)
        {
            TestType = data.TestType;
            EarSide = data.Earside;
            Conduction = data.Conduction;
            SubMeasurementType = data.SubMeasurementType;
            // Tone points have no speech measurement type.
            SpeechMeasurementType = SpeechMeasurementTypes.Unknown;
            // Comparison curves always take the aided condition, whatever condition they were
            // stored with.
            IsAided = comparison ? THCondidtion.Aided : data.THCondition;
            // The status comes from the masked or the unmasked threshold of the point, as masked
            // selects.
            HeardStatus = masked ? point.MaskedThresholdStatus : point.UmaskedThresholdStatus;
            IsMasked = masked;
        }

        public ThresholdInformation(SpeechData data, SpeechPoint point, bool masked)
        {
            TestType = data.TestType;
            EarSide = data.EarSide;
            Conduction = data.Conduction;
            SubMeasurementType = data.SubMeasurementType;
            SpeechMeasurementType = data.Measurementtype;
            IsAided = data.THCondition;
            HeardStatus = point.Status;
            IsMasked = masked;
        }

        /// <summary>
        /// An MLD result is always looked up as a threshold of both ears by air conduction, with no
        /// condition and not masked.
        /// </summary>
        public ThresholdInformation(MLDData data)
        {
            TestType = data.TestType;
            EarSide = EarSide.Both;
            Conduction = ConductionTypes.AirConduction;
            SubMeasurementType = SubMeasurementTypes.MLD;
            SpeechMeasurementType = SpeechMeasurementTypes.Unknown;
            IsAided = THCondidtion.None;
            HeardStatus = ThresholdStatus.Threshold;
        }

        /// <summary>
        /// A Weber point is looked up as both ears by bone conduction with the point's own status.
        /// IsMasked stays false.
        /// </summary>
        public ThresholdInformation(WeberData data, WeberPoint point)
        {
            TestType = data.TestType;
            EarSide = EarSide.Both;
            Conduction = ConductionTypes.BoneConduction;
            SubMeasurementType = SubMeasurementTypes.Weber;
            SpeechMeasurementType = SpeechMeasurementTypes.Unknown;
            IsAided = THCondidtion.None;
            HeardStatus = point.Status;
        }

        public TestType TestType { get; private set; }

        public EarSide EarSide { get; private set; }

        public ConductionTypes Conduction { get; private set; }

        public SubMeasurementTypes SubMeasurementType { get; private set; }

        public SpeechMeasurementTypes SpeechMeasurementType { get; private set; }

        public THCondidtion IsAided { get; private set; }

        public ThresholdStatus HeardStatus { get; private set; }

        public bool IsMasked { get; private set; }

        /// <summary>
        /// False for every kind of result.
        /// </summary>
        public bool IsBSAMasked
        {
            get { return false; }
        }
    }
}
