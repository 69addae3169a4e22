namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// The target settings of a protocol: the fitting prescription and its parameters.
    /// </summary>
    public class TargetSettings
    {
        public TargetSettings(TargetSettingsCommon fittingPrescriptionSettings)
        {
            FittingPrescriptionSettings = fittingPrescriptionSettings;
        }

        public TargetSettingsCommon FittingPrescriptionSettings { get; set; }
    }
}
