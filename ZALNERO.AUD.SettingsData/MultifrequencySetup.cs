using ZALNERO.AUD.AUDCommon.Enums;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The multi-frequency settings: whether the tone test offers the finer frequencies by default,
    /// and their spacing.
    /// </summary>
    public class MultifrequencySetup
    {
        public MultifrequencySetup()
        {
            MultiFrequencyResolution = MultiFrequencyResolution.Octave1_3;
        }

        public bool SetMultiFrequenciesAsDefaultEnabled { get; set; }

        public MultiFrequencyResolution MultiFrequencyResolution { get; set; }
    }
}
