using ZenveNo.FittingPrescription;

namespace ZALNERO.REM.SettingsData
{
    using Transducers = ZenveNo.FittingPrescription.Transducers;
    /// <summary>
    /// The NAL-NL2 prescription's parameters.
    /// </summary>
    public class TargetSettingsNAL_NL2 : TargetSettingsCommon
    {
        /// <summary>
        /// Defaults for a new NAL-NL2 target. LanguageType and UseBCValues are not set here, so
        /// they keep their type defaults (false for UseBCValues).
        /// </summary>
        public TargetSettingsNAL_NL2()
            : base(FittingPrescriptionType.NAL_NL2)
        {
            HearingAidType = HearingAidStyle.BTE;
            TransducerType = Transducers.INSERT_TIP;
            VentSize = VentTypes.OCCLUDED;
            HearingAidNumber = HearingAidNumbers.Binaural;
            WideBandCompressionThresshold = 50;
            Tubing = TubingNAL_NL2.NONE;
            Limit = LimitNAL_NL2.Off;
            CompressionSpeed = CompressionSpeedNAL_NL2.Fast;
        }

        public HearingAidStyle HearingAidType { get; set; }

        public Transducers TransducerType { get; set; }

        public VentTypes VentSize { get; set; }

        public HearingAidNumbers HearingAidNumber { get; set; }

        public int WideBandCompressionThresshold { get; set; }

        public TubingNAL_NL2 Tubing { get; set; }

        public Language LanguageType { get; set; }

        public LimitNAL_NL2 Limit { get; set; }

        public bool UseBCValues { get; set; }

        public CompressionSpeedNAL_NL2 CompressionSpeed { get; set; }

        /// <summary>
        /// Returns a new prescription setting on every call. Besides the fields NAL-NL1 copies,
        /// this also copies LanguageType and CompressionSpeed. A property added to this class
        /// reaches the prescription only if it is also copied here.
        /// </summary>
        public override FittingPrescriptionCommonSettings GetPrescriptionSetting()
        {
            Settings_NAL_NL2 setting = new Settings_NAL_NL2();
            CopyCommon(setting);
            setting.HearingAidType = HearingAidType;
            setting.Transducer = TransducerType;
            setting.VentSize = VentSize;
            setting.HearingAidNumber = HearingAidNumber;
            setting.WideBandCompressionThresshold = WideBandCompressionThresshold;
            setting.Tubing = Tubing;
            setting.LanguageType = LanguageType;
            setting.Limit = Limit;
            setting.UseBCValues = UseBCValues;
            setting.CompressionSpeed = CompressionSpeed;
            return setting;
        }
    }
}
