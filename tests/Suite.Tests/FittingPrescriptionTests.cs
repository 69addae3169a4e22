using System;
using System.Collections.Generic;
using System.Linq;
using FittingPrescriptionNALNL1;
using Xunit;
using ZenveNo.FittingPrescription;

namespace Suite.Tests
{
    // The NAL wrappers run against the zero-gain stand-ins in stubs/nalnl2 and stubs/nalnl1.
    public class FittingPrescriptionTests
    {
        /// <summary>
        /// The 19 third-octave centres from 125 Hz to 8 kHz on which both NAL wrappers give their
        /// targets.
        /// </summary>
        private static readonly double[] Bands19 =
        {
            125, 160, 200, 250, 315, 400, 500, 630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000, 6300, 8000
        };

        /// <summary>
        /// Every given frequency at a 50 dB threshold.
        /// </summary>
        private static List<ThressholdPoint> Audiogram(params double[] frequencies)
        {
            return frequencies.Select(f => new ThressholdPoint(f, 50)).ToList();
        }

        [Fact]
        public void NalNl2GivesAnInsertionGainTargetOnThe19Bands()
        {
            var nl2 = new NALNL2Wrapper();
            nl2.PrescriptionSetting = new Settings_NAL_NL2();
            nl2.ACAudiogram = Audiogram(250, 500, 1000, 2000, 4000, 8000);

            IList<ThressholdPoint> target = nl2.GetTargetCurve(FittingPrescritionTestType.REIG, 65, null);

            Assert.Equal(Bands19, target.Select(p => p.Frequency));
        }

        [Fact]
        public void NalNl2GivesNoTargetWithoutTheKeyThresholds()
        {
            var nl2 = new NALNL2Wrapper();
            nl2.PrescriptionSetting = new Settings_NAL_NL2();
            // Without 250, 4000 and 8000 Hz the target is empty, not a partial curve.
            nl2.ACAudiogram = Audiogram(500, 1000, 2000);

            Assert.Empty(nl2.GetTargetCurve(FittingPrescritionTestType.REIG, 65, null));
        }

        [Fact]
        public void NalNl2TargetWithBoneConductionAtTwoFrequenciesOnly()
        {
            var nl2 = new NALNL2Wrapper();
            nl2.PrescriptionSetting = new Settings_NAL_NL2 { UseBCValues = true };
            nl2.ACAudiogram = Audiogram(250, 500, 1000, 2000, 4000, 8000);
            // Bone conduction at only 500 and 4000 Hz still yields all 19 bands.
            nl2.BCAudiogram = new List<ThressholdPoint> { new ThressholdPoint(500, 30), new ThressholdPoint(4000, 40) };

            IList<ThressholdPoint> target = nl2.GetTargetCurve(FittingPrescritionTestType.REIG, 65, null);

            Assert.Equal(Bands19, target.Select(p => p.Frequency));
        }

        [Fact]
        public void NalNl1TargetWithBoneConductionAtTwoFrequenciesOnly()
        {
            var nl1 = new NALNL1Wrapper();
            nl1.PrescriptionSetting = new Settings_NAL_NL1 { UseBCValues = true };
            nl1.ACAudiogram = Audiogram(250, 500, 1000, 2000, 4000, 8000);
            nl1.BCAudiogram = new List<ThressholdPoint> { new ThressholdPoint(500, 30), new ThressholdPoint(4000, 40) };

            IList<ThressholdPoint> target = nl1.GetTargetCurve(FittingPrescritionTestType.REIG_SSL_65, 65, null);

            Assert.Equal(Bands19, target.Select(p => p.Frequency));
        }

        [Fact]
        public void NalNl1SpeechOutputTargetAddsLevelAndLtass()
        {
            var nl1 = new NALNL1Wrapper();
            nl1.PrescriptionSetting = new Settings_NAL_NL1();
            nl1.ACAudiogram = Audiogram(250, 500, 1000, 2000, 4000, 8000);

            IList<ThressholdPoint> target = nl1.GetTargetCurve(FittingPrescritionTestType.REIG_SSL_65, 65, null);

            Assert.Equal(Bands19, target.Select(p => p.Frequency));
            // Zero aided gain from the stand-in, so each point is the input level plus the LTASS offset.
            Assert.Equal(65 + LTASS.GetLTASSValue(1000), target.Single(p => p.Frequency == 1000).Intensity);
        }

        [Fact]
        public void LtassNeedsAnExactThirdOctaveFrequency()
        {
            // The exact double for 1 kHz. At 65 dB input the speech target there is 65 - 16.3,
            // about 48.7, so the test above compares against the function and not a literal.
            Assert.Equal(-16.299999999999997, LTASS.GetLTASSValue(1000));
            // 1100 Hz is not a band frequency and is refused, not interpolated.
            Assert.Throws<NotSupportedException>(() => LTASS.GetLTASSValue(1100));
        }

        [Fact]
        public void SettingsCloneIsEqualUntilAComparedFieldChanges()
        {
            var settings = new Settings_NAL_NL2();
            var clone = (Settings_NAL_NL2)settings.Clone();
            Assert.Equal(settings, clone);

            // LanguageType is not part of equality; Tubing is.
            clone.LanguageType = Language.Tonal;
            Assert.Equal(settings, clone);

            clone.Tubing = TubingNAL_NL2.ThinTube;
            Assert.NotEqual(settings, clone);
        }
    }
}
