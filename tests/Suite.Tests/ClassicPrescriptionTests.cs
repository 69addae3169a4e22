using System;
using System.Collections.Generic;
using System.Linq;
using FittingPrescriptionNALNL1;
using Xunit;
using ZenveNo.FittingPrescription;

namespace Suite.Tests
{
    // The classic formulas of part 024, reached through its factory; expected gains worked out by
    // hand from each formula and the correction table in StandardFittingPrescription.
    public class ClassicPrescriptionTests
    {
        private static readonly double[] Frequencies = { 250, 500, 1000, 2000, 4000 };

        // The known audiogram: AC 40/50/60/75/95 dB HL, BC 0/30/40/65/99 dB HL, so the air-bone
        // gaps are 40, 20, 20, 10 and -4 dB. A non-standard frequency (1100 Hz) is left out by
        // every formula.
        private static readonly double[] AC = { 40, 50, 60, 75, 95 };
        private static readonly double[] BC = { 0, 30, 40, 65, 99 };

        private static List<ThressholdPoint> Points(double[] frequencies, double[] levels)
        {
            return frequencies.Select((f, i) => new ThressholdPoint(f, levels[i])).ToList();
        }

        private static IList<ThressholdPoint> Target(FittingPrescriptionType type, double[] ac, double[] bc)
        {
            IFittingPrescription prescription = FittingPrescriptionCreator.GetFittingPrescriptionInterface(type, null);
            prescription.PrescriptionSetting = new FittingPrescriptionCommonSettings(type);
            List<ThressholdPoint> acPoints = Points(Frequencies, ac);
            acPoints.Add(new ThressholdPoint(1100, 50));
            prescription.ACAudiogram = acPoints;
            prescription.BCAudiogram = bc == null ? new List<ThressholdPoint>() : Points(Frequencies, bc);
            return prescription.GetTargetCurve(FittingPrescritionTestType.PureTone, 65, null);
        }

        private static void AssertGains(double[] frequencies, double[] expected, IList<ThressholdPoint> target)
        {
            Assert.Equal(frequencies, target.Select(p => p.Frequency));
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], target[i].Intensity, 6);
        }

        [Fact]
        public void PogoOneIsHalfTheLossPlusTheLowFrequencyCut()
        {
            // AC / 2 with -10 dB at 250 Hz and -5 dB at 500 Hz.
            AssertGains(Frequencies, new[] { 10, 20, 30, 37.5, 47.5 },
                Target(FittingPrescriptionType.Pogo1, AC, BC));
        }

        [Fact]
        public void PogoTwoAddsHalfTheLossAbove65()
        {
            // As POGO I, plus (AC - 65) / 2 from 65 dB up: +5 at 2000 Hz, +15 at 4000 Hz.
            AssertGains(Frequencies, new[] { 10, 20, 30, 42.5, 62.5 },
                Target(FittingPrescriptionType.Pogo2, AC, BC));
        }

        [Fact]
        public void BergerDividesByTheFrequencyFactorAndAddsLargeGaps()
        {
            // 250 Hz has no Berger rule. AC * 10 divided by 20, 16, 15, 19; a fifth of the gap is
            // added only above 3 dB: +4 at 500 and 1000 Hz, not the 2 of the 10 dB gap at 2000 Hz.
            AssertGains(new double[] { 500, 1000, 2000, 4000 }, new[] { 29, 41.5, 50, 50 },
                Target(FittingPrescriptionType.Berger, AC, BC));
        }

        [Fact]
        public void HalfGainAddsAQuarterOfAPositiveGap()
        {
            // AC / 2 + gap / 4 where the gap is positive; the -4 dB gap at 4000 Hz adds nothing.
            AssertGains(Frequencies, new[] { 30, 30, 35, 40, 47.5 },
                Target(FittingPrescriptionType.Half_Gain, AC, BC));
        }

        [Fact]
        public void ThirdGainCapsTheGapShareAt8AndKeepsANegativeOne()
        {
            // AC / 3, -5 at 250 Hz and -3 at 500 Hz, plus gap / 4: the 40 dB gap gives 10, capped
            // to 8; the -4 dB gap at 4000 Hz takes 1 off.
            AssertGains(Frequencies, new[] { 40.0 / 3 - 5 + 8, 50.0 / 3 - 3 + 5, 25, 27.5, 95.0 / 3 - 1 },
                Target(FittingPrescriptionType.Third_Gain, AC, BC));
        }

        [Fact]
        public void NalRAddsAShareOfTheThreeFrequencySum()
        {
            // 0.31 * AC + 0.05 * (50 + 60 + 75) + NAL-R correction (-17, -8, 1, -1, -2).
            AssertGains(Frequencies, new[] { 4.65, 16.75, 28.85, 31.5, 36.7 },
                Target(FittingPrescriptionType.NAL_R, AC, null));
        }

        [Fact]
        public void NalRpUsesTheAverageAboveSixtyAndTheSevereLossRow()
        {
            // AC 60/80/90/103/110: average 91 gives 0.15 * 91 + 0.2 * 31 = 19.85; 103 dB at 2000 Hz
            // picks the severe-loss row (8, 5, 0, -5, -5) added to 0.31 * AC and the NAL-R correction.
            double[] severe = { 60, 80, 90, 103, 110 };
            AssertGains(Frequencies, new[] { 29.45, 41.65, 48.75, 45.78, 46.95 },
                Target(FittingPrescriptionType.NAL_RP, severe, null));
        }

        [Fact]
        public void NalRpGivesNoTargetWhenThe2kHzThresholdIsOutOfTheTable()
        {
            double[] profound = { 60, 80, 90, 125, 110 };
            Assert.Null(Target(FittingPrescriptionType.NAL_RP, profound, null));
        }

        [Fact]
        public void FactoryPicksTheEngineOfEachType()
        {
            using (var dsl = (IDisposable)FittingPrescriptionCreator.GetFittingPrescriptionInterface(FittingPrescriptionType.DSL_mi_o, "."))
                Assert.IsType<FittingPrescriptionDSL.FittingPrescriptionDSL>(dsl);
            Assert.IsType<NALNL1Wrapper>(FittingPrescriptionCreator.GetFittingPrescriptionInterface(FittingPrescriptionType.NAL_NL1, "."));
            Assert.IsType<NALNL2Wrapper>(FittingPrescriptionCreator.GetFittingPrescriptionInterface(FittingPrescriptionType.NAL_NL2, "."));
            Assert.Equal("StandardFittingPrescription",
                FittingPrescriptionCreator.GetFittingPrescriptionInterface(FittingPrescriptionType.Berger, ".").GetType().Name);
        }

        [Fact]
        public void DslTargetComesFromTheEngineAtTheAudiogramFrequencies()
        {
            // The DSL engine stand-in (stubs/DSL) prescribes zero at each air-conduction frequency.
            IFittingPrescription dsl = FittingPrescriptionCreator.GetFittingPrescriptionInterface(FittingPrescriptionType.DSL_mi_o, ".");
            dsl.PrescriptionSetting = new Settings_DSL_MIO();
            dsl.ACAudiogram = Points(Frequencies, AC);
            dsl.RECDValues = Points(Frequencies, new double[] { 5, 8, 10, 12, 15 });

            IList<ThressholdPoint> target = dsl.GetTargetCurve(FittingPrescritionTestType.Real, 65, null);

            AssertGains(Frequencies, new double[] { 0, 0, 0, 0, 0 }, target);
            ((IDisposable)dsl).Dispose();
        }
    }
}
