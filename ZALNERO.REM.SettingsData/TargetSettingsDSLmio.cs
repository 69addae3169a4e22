using ZenveNo.FittingPrescription;

namespace ZALNERO.REM.SettingsData
{
    using Transducers = ZenveNo.FittingPrescription.Transducers;
    /// <summary>
    /// The DSL m[i/o] prescription's parameters.
    /// </summary>
    public class TargetSettingsDSLmio : TargetSettingsCommon
    {
        /// <summary>
        /// Defaults for a new DSL m[i/o] target: WDRC circuit in a silent environment, with the
        /// same aid, transducer, vent and binaural defaults as the NAL targets.
        /// </summary>
        public TargetSettingsDSLmio()
            : base(FittingPrescriptionType.DSL_mi_o)
        {
            HearingAidType = HearingAidStyle.BTE;
            TransducerType = Transducers.INSERT_TIP;
            VentSize = VentTypes.OCCLUDED;
            CircuitType = CircuitTypeDSL_mi_o.WDRC;
            HearingAidNumber = HearingAidNumbers.Binaural;
            EnvironmentType = EnvironmentTypeDSL_mi_o.Silent;
        }

        public HearingAidStyle HearingAidType { get; set; }

        public Transducers TransducerType { get; set; }

        public VentTypes VentSize { get; set; }

        public CircuitTypeDSL_mi_o CircuitType { get; set; }

        public HearingAidNumbers HearingAidNumber { get; set; }

        public EnvironmentTypeDSL_mi_o EnvironmentType { get; set; }

        /// <summary>
        /// Returns a new prescription setting on every call. CopyCommon fills the shared fields
        /// first. A property added to this class reaches the prescription only if it is also copied
        /// here.
        /// </summary>
        public override FittingPrescriptionCommonSettings GetPrescriptionSetting()
        {
            Settings_DSL_MIO setting = new Settings_DSL_MIO();
            CopyCommon(setting);
            setting.HearingAidType = HearingAidType;
            setting.Transducer = TransducerType;
            setting.VentSize = VentSize;
            setting.CircuitType = CircuitType;
            setting.HearingAidNumber = HearingAidNumber;
            setting.EnvironmentType = EnvironmentType;
            return setting;
        }
    }
}
