using ZenveNo.FittingPrescription;

namespace ZALNERO.REM.SettingsData
{
    using Transducers = ZenveNo.FittingPrescription.Transducers;
    /// <summary>
    /// The NAL-NL1 prescription's parameters.
    /// </summary>
    public class TargetSettimgsNAL_NL1 : TargetSettingsCommon
    {
        /// <summary>
        /// Defaults for a new NAL-NL1 target. UseBCValues is not set here, so it starts false.
        /// </summary>
        public TargetSettimgsNAL_NL1()
            : base(FittingPrescriptionType.NAL_NL1)
        {
            HearingAidType = HearingAidStyle.BTE;
            TransducerType = Transducers.INSERT_TIP;
            VentSize = VentTypes.OCCLUDED;
            HearingAidNumber = HearingAidNumbers.Binaural;
            WideBandCompressionThresshold = 50;
            Tubing = TubingNAL_NL1.NONE;
            Limit = LimitNAL_NL1.Off;
        }

        public HearingAidStyle HearingAidType { get; set; }

        public Transducers TransducerType { get; set; }

        public VentTypes VentSize { get; set; }

        public HearingAidNumbers HearingAidNumber { get; set; }

        public int WideBandCompressionThresshold { get; set; }

        public TubingNAL_NL1 Tubing { get; set; }

        public LimitNAL_NL1 Limit { get; set; }

        public bool UseBCValues { get; set; }

        /// <summary>
        /// Builds a new prescription setting on every call, so later edits to this object do not
        /// reach one already returned. CopyCommon fills the shared fields first. A property added
        /// to this class reaches the prescription only if it is also copied here.
        /// </summary>
        public override FittingPrescriptionCommonSettings GetPrescriptionSetting()
        {
            Settings_NAL_NL1 setting = new Settings_NAL_NL1();
            CopyCommon(setting);
            setting.HearingAidType = HearingAidType;
            setting.Transducer = TransducerType;
            setting.VentSize = VentSize;
            setting.HearingAidNumber = HearingAidNumber;
            setting.WideBandCompressionThresshold = WideBandCompressionThresshold;
            setting.Tubing = Tubing;
            setting.Limit = Limit;
            setting.UseBCValues = UseBCValues;
            return setting;
        }
    }
}
