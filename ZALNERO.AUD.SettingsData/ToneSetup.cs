using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The pure-tone test's setup: the frequencies tested, the start level and the masking rule.
    /// </summary>
    public class ToneSetup : TestSetup
    {
        public ToneSetup()
            : base(TestType.Tone)
        {
            Frequencies = new[] { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 };
            StartFrequency = 1000;
            StartIntensity = 30;
            InterauralAttenuationAir = 40;
            InterauralAttenuationInsert = 55;
            InterauralAttenuationBone = 0;
            MaskingOffset = 10;
        }

        public int[] Frequencies { get; set; }

        public int StartFrequency { get; set; }

        public double StartIntensity { get; set; }

        /// <summary>
        /// Channel 2 masks the non-test ear by itself whenever the masking rule asks for it.
        /// </summary>
        public bool AutoMasking { get; set; }

        /// <summary>
        /// What the skull attenuates between the ears, in dB, for headphones, inserts and bone.
        /// </summary>
        public double InterauralAttenuationAir { get; set; }

        public double InterauralAttenuationInsert { get; set; }

        public double InterauralAttenuationBone { get; set; }

        /// <summary>
        /// How far above the non-test ear's air threshold the masking noise starts, in dB.
        /// </summary>
        public double MaskingOffset { get; set; }

        public bool SwitchOffMaskingAtStore { get; set; }
    }
}
