/*
 * Computes a per-frequency target curve from stored air- and bone-conduction threshold lists using
 * fixed formulas. Callers assign ACAudiogram, BCAudiogram and PrescriptionSetting, then call
 * GetTargetCurve. GetTargetCurve hands the stored type to CalculateTarget, which filters the
 * points and dispatches to one Calculate method. Each formula scales thresholds and adds offsets
 * that GetCorrection reads from m_CorrectionValues, with columns chosen by GetFrequencyIndex.
 * UndefInt marks missing data throughout, and a formula that yields no point returns null. Most
 * other interface members return null, ignore their value or throw.
 */
using System;
using System.Collections.Generic;

namespace ZenveNo.FittingPrescription
{
    #region Standard Fitting Prescriptions(PoGo, Berger, HalfGain...)
    internal class StandardFittingPrescription : IFittingPrescription
    {
        #region Variables
        /// <summary>
        /// Sentinel for missing data across the class: an intensity absent from a list, a frequency
        /// with no table column, an out-of-range NAL-RP level, or an empty table cell; every
        /// formula skips a frequency that yields it.
        /// </summary>
        private const int UndefInt = -32767;

        /// <summary>
        /// Assigned only through the explicit PrescriptionSetting setter; GetTargetCurve reads its
        /// FittingPrescriptionType, so that setter must run before any target is requested.
        /// </summary>
        FittingPrescriptionCommonSettings settings;
        #endregion

        #region Prescription Utilities
        /// <summary>
        /// Offsets added to the formula values, 27 rows by 11 columns. Columns follow
        /// GetFrequencyIndex, from 125 Hz at column 0 to 8000 Hz at column 10. Callers pick the
        /// row: 0 for both POGO formulas, 4 for third gain, 8 for NAL-R and NAL-RP, 12 for Berger,
        /// and 20 to 26 for the NAL-RP level step. An UndefInt cell drops that frequency; for
        /// example, row 0 has values only at 250, 500, 1000, 2000, 3000 and 4000 Hz.
        /// </summary>
        private int[,] m_CorrectionValues =
        {
            { UndefInt, -10,      -5,       UndefInt, 0,        UndefInt, 0,        0,        0,        UndefInt, UndefInt },
            { UndefInt, -13,      -6,       UndefInt, 0,        UndefInt, 2,        11,       9,        UndefInt, UndefInt },
            { UndefInt, -13,      -6,       UndefInt, -2,       UndefInt, 6,        6,        -5,       UndefInt, UndefInt },
            { UndefInt, -17,      -12,      UndefInt, -10,      UndefInt, 11,       13,       13,       UndefInt, UndefInt },
            { UndefInt, -5,       -3,       UndefInt, 0,        UndefInt, 0,        0,        0,        -5,       UndefInt },
            { UndefInt, -9,       -7,       UndefInt, -3,       UndefInt, 6,        10,       5,        -2,       UndefInt },
            { UndefInt, -9,       -7,       UndefInt, -4,       UndefInt, 1,        3,        -3,       -13,      UndefInt },
            { UndefInt, -12,      -10,      UndefInt, -10,      UndefInt, 11,       13,       13,       -5,       UndefInt },
            { UndefInt, -17,      -8,       -3,       1,        1,        -1,       -2,       -2,       -2,       UndefInt },
            { UndefInt, -14,      -6,       -3,       1,        -2,       0,        7,        3,        -3,       UndefInt },
            { UndefInt, -16,      -6,       -2,       1,        -1,       -1,       0,        -2,       -11,      UndefInt },
            { UndefInt, -15,      -13,      -7,       -2,       7,        10,       11,       2,        UndefInt, UndefInt },
            { UndefInt, UndefInt, 0,        UndefInt, 0,        UndefInt, 0,        0,        0,        0,        UndefInt },
            { UndefInt, UndefInt, 0,        UndefInt, 0,        UndefInt, 0,        0,        0,        0,        UndefInt },
            { UndefInt, UndefInt, 0,        UndefInt, 0,        UndefInt, 0,        0,        0,        0,        UndefInt },
            { UndefInt, UndefInt, 0,        UndefInt, 0,        UndefInt, 0,        0,        0,        0,        UndefInt },
            { UndefInt, UndefInt, UndefInt, UndefInt, UndefInt, UndefInt, UndefInt, UndefInt, UndefInt, UndefInt, UndefInt },
            { UndefInt, -10,      -2,       2,        7,        4,        9,        14,       9,        6,        UndefInt },
            { UndefInt, -13,      -3,       1,        6,        6,        8,        10,       10,       4,        UndefInt },
            { UndefInt, -15,      -9,       -3,       4,        13,       20,       18,       8,        UndefInt, UndefInt },
            { UndefInt, 0,        0,        0,        0,        0,        0,        0,        0,        0,        UndefInt },
            { UndefInt, 4,        3,        1,        0,        -1,       -2,       -2,       -2,       -2,       UndefInt },
            { UndefInt, 6,        4,        2,        0,        -2,       -3,       -3,       -3,       -3,       UndefInt },
            { UndefInt, 8,        5,        2,        0,        -3,       -5,       -5,       -5,       -5,       UndefInt },
            { UndefInt, 11,       7,        3,        0,        -3,       -6,       -6,       -6,       -6,       UndefInt },
            { UndefInt, 13,       8,        4,        0,        -4,       -8,       -8,       -8,       -8,       UndefInt },
            { UndefInt, 15,       9,        4,        0,        -5,       -9,       -9,       -9,       -9,       UndefInt } };

        /// <summary>
        /// Returns the intensity of the first point whose Frequency equals frequency exactly, or
        /// UndefInt when the list is empty or has no such point; later duplicates are ignored.
        /// </summary>
        private double GetIntensityFromFrequency(double frequency, List<ThressholdPoint> points)
        {
            if (points.Count > 0)
            {
                foreach (ThressholdPoint point in points)
                    if (frequency == point.Frequency)
                        return point.Intensity;

            }
            return UndefInt;
        }

        /// <summary>
        /// Maps a frequency to its m_CorrectionValues column. The int cast drops any fraction, so
        /// 1000.6 still gives column 4; any frequency off the eleven-value grid gives UndefInt.
        /// </summary>
        private int GetFrequencyIndex(double Frequency)
        {
            int freqIndex = 0;
            switch ((int)Frequency)
            {
                case 125:
                    freqIndex = 0;
                    break;
                case 250:
                    freqIndex = 1;
                    break;
                case 500:
                    freqIndex = 2;
                    break;
                case 750:
                    freqIndex = 3;
                    break;
                case 1000:
                    freqIndex = 4;
                    break;
                case 1500:
                    freqIndex = 5;
                    break;
                case 2000:
                    freqIndex = 6;
                    break;
                case 3000:
                    freqIndex = 7;
                    break;
                case 4000:
                    freqIndex = 8;
                    break;
                case 6000:
                    freqIndex = 9;
                    break;
                case 8000:
                    freqIndex = 10;
                    break;
                default:
                    return UndefInt;
            }
            return freqIndex;
        }

        /// <summary>
        /// Picks the NAL-RP row from a threshold in steps of 5: -20 to 90 gives row 20, 91 to 95
        /// row 21, 98 row 22, up to 116 to 120 row 26. Anything above 120 or below -20 gives
        /// UndefInt.
        /// </summary>
        private int GetNALRPTableIndex(int Intensity)
        {
            int result = 0;
            if (Intensity > 120 || Intensity < -20)
                return UndefInt;
            else if (Intensity <= 90)
                result = 20;
            else if (Intensity > 90 && Intensity <= 95)
                result = 21;
            else if (Intensity > 95 && Intensity <= 100)
                result = 22;
            else if (Intensity > 100 && Intensity <= 105)
                result = 23;
            else if (Intensity > 105 && Intensity <= 110)
                result = 24;
            else if (Intensity > 110 && Intensity <= 115)
                result = 25;
            else if (Intensity > 115 && Intensity <= 120)
                result = 26;
            else
                result = UndefInt;
            return result;
        }

        /// <summary>
        /// A rule of UndefInt (NAL-RP with the 2000 Hz threshold outside -20 to 120 dB) gives
        /// UndefInt, like a frequency without a column, so the formula skips that frequency.
        /// </summary>
        private int GetCorrection(int rule, double Frequency)
        {
            // Both indices are checked before indexing, because using UndefInt as an array index
            // would throw IndexOutOfRangeException.
            int freqIndex = GetFrequencyIndex(Frequency);
            if (freqIndex != UndefInt && rule != UndefInt)
                return m_CorrectionValues[rule, freqIndex];
            return UndefInt;
        }
        
        /// <summary>
        /// Keeps only points at exactly one of the eleven grid frequencies, so the formulas see no
        /// off-grid points.
        /// </summary>
        private bool IsAudiogramPointsUsableForTargetCalculation(ThressholdPoint p)
        {
            return (p.Frequency != UndefInt &&
                (p.Frequency == 125 ||
                p.Frequency == 250 ||
                p.Frequency == 500 ||
                p.Frequency == 750 ||
                p.Frequency == 1000 ||
                p.Frequency == 1500 ||
                p.Frequency == 2000 ||
                p.Frequency == 3000 ||
                p.Frequency == 4000 ||
                p.Frequency == 6000 ||
                p.Frequency == 8000));
        }

        /// <summary>
        /// Target is half the threshold plus the row 0 correction. For example, 60 at 1000 Hz gives
        /// 30 + 0 = 30, and 60 at 250 Hz gives 30 - 10 = 20. Returns null rather than an empty list
        /// when nothing is produced.
        /// </summary>
        private List<ThressholdPoint> CalculatePogo1(List<ThressholdPoint> ac)
        {
            int corr = 0;
            List<ThressholdPoint> target = new List<ThressholdPoint>();
            foreach (ThressholdPoint thp in ac)
            {
                corr = GetCorrection(0, thp.Frequency);
                if (corr != UndefInt)
                {
                    Double value = thp.Intensity / 2;
                    value += corr;
                    target.Add(new ThressholdPoint(thp.Frequency, value));
                }
            }
            if (target.Count > 0)
                return target;
            return null;
        }

        /// <summary>
        /// Same as CalculatePogo1, plus half of whatever the threshold exceeds 65 by: 80 at 2000 Hz
        /// gives 40 + 0 + 7.5 = 47.5, while 64 adds nothing.
        /// </summary>
        private List<ThressholdPoint> CalculatePogo2(List<ThressholdPoint> ac)
        {
            int corr = 0;
            List<ThressholdPoint> target = new List<ThressholdPoint>();
            foreach (ThressholdPoint thp in ac)
            {
                corr = GetCorrection(0, thp.Frequency);
                if (corr != UndefInt)
                {
                    Double adjust = 0;
                    if (thp.Intensity >= 65)
                    {
                        adjust = thp.Intensity;
                        adjust = (adjust - 65) / 2;
                    }

                    Double value = thp.Intensity / 2;
                    value = value + corr + adjust;
                    target.Add(new ThressholdPoint(thp.Frequency, value));
                }
            }
            if (target.Count > 0)
                return target;
            return null;
        }

        /// <summary>
        /// Needs thresholds at 500, 1000 and 2000 Hz, or returns null. Each target is (31 ×
        /// threshold + 5 × sum of those three) / 100 plus the row 8 correction. For example,
        /// thresholds 40, 50 and 60 give a sum of 150; at 1000 Hz this is (1550 + 750) / 100 = 23,
        /// plus 1, giving 24. Row 8 leaves out 125 and 8000 Hz.
        /// </summary>
        private List<ThressholdPoint> CalculateNAL_R(List<ThressholdPoint> ac)
        {
            if (GetIntensityFromFrequency(500, ac) == UndefInt ||
                GetIntensityFromFrequency(1000, ac) == UndefInt ||
                GetIntensityFromFrequency(2000, ac) == UndefInt)
                return null;

            int corr = 0;
            Double X = 0;
            Double aw = 0;
            List<ThressholdPoint> target = new List<ThressholdPoint>();

            foreach (ThressholdPoint thp in ac)
            {
                corr = GetCorrection(8, thp.Frequency);
                if (corr != UndefInt)
                {
                    X = thp.Intensity;
                    aw = GetIntensityFromFrequency(500, ac) +
                        GetIntensityFromFrequency(1000, ac) +
                        GetIntensityFromFrequency(2000, ac);
                    aw *= 5;
                    X *= 31;
                    X = X + aw;
                    X /= 100;
                    X += corr;
                    target.Add(new ThressholdPoint(thp.Frequency, X));
                }
            }
            if (target.Count > 0)
                return target;
            return null;
        }

        /// <summary>
        /// Needs the same three thresholds as NAL-R and uses 0.31 × threshold plus the row 8
        /// correction. It also adds a term from their mean and a second correction row chosen from
        /// the 2000 Hz threshold.
        /// </summary>
        private List<ThressholdPoint> CalculateNAL_RP(List<ThressholdPoint> ac)
        {
            if (GetIntensityFromFrequency(500, ac) == UndefInt ||
                GetIntensityFromFrequency(1000, ac) == UndefInt ||
                GetIntensityFromFrequency(2000, ac) == UndefInt)
                return null;
            int corr = 0;
            int corrRPTable;
            Double adjust = 0;

            Double Xav;
            Double tableValue = 0;

            // The 2000 Hz threshold is truncated to int before GetNALRPTableIndex maps it to a
            // row.
            int Xknee = (int)GetIntensityFromFrequency(2000, ac);
            Xav = (GetIntensityFromFrequency(500, ac) + GetIntensityFromFrequency(1000, ac) + GetIntensityFromFrequency(2000, ac)) / 3;
            // The mean term is 0.15 × mean, plus 0.2 for each unit above 60. For example, 40, 50
            // and 60 give a mean of 50 and a term of 7.5, while a mean of 70 gives 10.5 + 2 =
            // 12.5.
            if (Xav <= 60)
                adjust = 0.15 * Xav;
            else if (Xav > 60)
                adjust = 0.15 * Xav + 0.2 * (Xav - 60);
            
            List<ThressholdPoint> target = new List<ThressholdPoint>();
            foreach (ThressholdPoint thp in ac)
            {
                corr = GetCorrection(8, thp.Frequency);
                //check if G error
                if (corr != UndefInt)
                {
                    //check RP table value if G error
                    corrRPTable = GetCorrection(GetNALRPTableIndex(Xknee), thp.Frequency);
                    // A target needs both corrections. With 40, 50 and 60, Xknee 60 selects row
                    // 20, which is 0 from 250 to 6000 Hz, so 1000 Hz gets 7.5 + 15.5 + 1 + 0 = 24.
                    // An Xknee of 98 selects row 22 and adds 6 at 250 Hz. A 2000 Hz threshold
                    // above 120 drops every point, so the method returns null.
                    if (corrRPTable != UndefInt)
                    {
                        tableValue = adjust + 0.31 * (thp.Intensity) + corr + corrRPTable;
                        target.Add(new ThressholdPoint(thp.Frequency, tableValue));
                    }
                }
            }
            if (target.Count > 0)
                return target;
            return null;
        }

        /// <summary>
        /// Scales the threshold by a per-frequency factor, adds the row 12 correction and may add
        /// an air-bone gap term. Row 12 is UndefInt at 125, 250, 750, 1500 and 8000 Hz, so only
        /// 500, 1000, 2000, 3000, 4000 and 6000 Hz produce targets.
        /// </summary>
        private List<ThressholdPoint> CalculateBerger(List<ThressholdPoint> ac, List<ThressholdPoint> bc)
        {
            int corr = 0;
            int freqIndex = 0;
            Double value = 0;
            Double temp = 0;
            List<ThressholdPoint> target = new List<ThressholdPoint>();
            foreach (ThressholdPoint thp in ac)
            {
                freqIndex = GetFrequencyIndex(thp.Frequency);
                if (freqIndex != UndefInt)
                {
                    value = thp.Intensity;
                    // Multiplying by 10 first turns the divisors into factors: 500 and 6000 Hz get
                    // threshold / 2, 1000 Hz / 1.6, 2000 Hz / 1.5, 3000 Hz / 1.7 and 4000 Hz /
                    // 1.9. For example, 60 at 1000 Hz gives 37.5.
                    value *= 10;
                    if (freqIndex == 2 || freqIndex == 9)
                        value /= 20;
                    if (freqIndex == 4)
                        value /= 16;
                    if (freqIndex == 6)
                        value /= 15;
                    if (freqIndex == 7)
                        value /= 17;
                    if (freqIndex == 8)
                        value /= 19;
                    corr = GetCorrection(12, thp.Frequency);
                    if (corr != UndefInt)
                    {
                        value += corr;


                        // The gap term (air - bone) / 5 is added only when it exceeds 3. AC 60
                        // with BC 40 adds 4, but a gap of 15 adds nothing, and neither does a
                        // missing bone point.
                        temp = GetIntensityFromFrequency(thp.Frequency, bc);
                        if (temp != UndefInt)
                        {
                            Double adjust = (thp.Intensity - temp) / 5;
                            if (adjust > 3)
                                value += adjust;

                        }
                        target.Add(new ThressholdPoint(thp.Frequency, value));
                    }
                }
            }
            if (target.Count > 0)
                return target;
            return null;
        }

        /// <summary>
        /// Half the threshold at any grid frequency, with no table correction, plus a quarter of a
        /// positive air-bone gap. For example, AC 60 with BC 40 gives 30 + 5 = 35; a bone value
        /// above the air value adds nothing.
        /// </summary>
        private List<ThressholdPoint> CalculateHalfGain(List<ThressholdPoint> ac, List<ThressholdPoint> bc)
        {
            Double value = 0;
            Double temp = 0;
            List<ThressholdPoint> target = new List<ThressholdPoint>();
            foreach (ThressholdPoint thp in ac)
            {
                if (GetFrequencyIndex(thp.Frequency) != UndefInt)
                {
                    value = thp.Intensity / 2;

                    temp = GetIntensityFromFrequency(thp.Frequency, bc);
                    if (temp != UndefInt)
                    {
                        Double adjust = (thp.Intensity - temp) / 4;
                        if (adjust > 0)
                            value += adjust;

                    }
                    target.Add(new ThressholdPoint(thp.Frequency, value));
                }
            }
            if (target.Count > 0)
                return target;
            return null;
        }

        /// <summary>
        /// A third of the threshold plus the row 4 correction, so 125, 750, 1500 and 8000 Hz drop
        /// out and 6000 Hz gets -5.
        /// </summary>
        private List<ThressholdPoint> CalculateThirdGain(List<ThressholdPoint> ac, List<ThressholdPoint> bc)
        {
            int corr = 0;
            Double value = 0;
            Double temp = 0;
            List<ThressholdPoint> target = new List<ThressholdPoint>();
            foreach (ThressholdPoint thp in ac)
            {
                corr = GetCorrection(4, thp.Frequency);
                if (corr != UndefInt)
                {
                    value = thp.Intensity;
                    value /= 3;
                    value += corr;

                    temp = GetIntensityFromFrequency(thp.Frequency, bc);
                    if (temp != UndefInt)
                    {
                        // A quarter of the air-bone gap is added, capped at 8, so a gap of 40
                        // gives 10, cut to 8. A negative gap is added as it is: a gap of -8 lowers
                        // the value by 2.
                        Double adjust = (thp.Intensity - temp) / 4;

                        if (adjust > 0 && adjust > 8)
                        {
                            adjust = 8;
                        }
                        value += adjust;
                    }
                    target.Add(new ThressholdPoint(thp.Frequency, value));
                }
            }
            if (target.Count > 0)
                return target;
            return null;
        }
              
        /// <summary>
        /// Copies the usable points from both stored lists into new lists, so the formulas never
        /// touch the caller's lists, then dispatches on type. Unlisted types give null, and both
        /// stored lists must be non-null or the copy loops throw.
        /// </summary>
        private List<ThressholdPoint> CalculateTarget(FittingPrescriptionType type)
        {
            List<ThressholdPoint> ac = new List<ThressholdPoint>();
            List<ThressholdPoint> bc = new List<ThressholdPoint>();
            foreach (ThressholdPoint thp in acAudiogram)
                if (IsAudiogramPointsUsableForTargetCalculation(thp))
                    ac.Add(new ThressholdPoint(thp.Frequency, thp.Intensity));
            foreach (ThressholdPoint thp in bcAudiogram)
                if (IsAudiogramPointsUsableForTargetCalculation(thp))
                    bc.Add(new ThressholdPoint(thp.Frequency, thp.Intensity));

            if (type == FittingPrescriptionType.Pogo1)
                return CalculatePogo1(ac);
            if (type == FittingPrescriptionType.Pogo2)
                return CalculatePogo2(ac);
            if (type == FittingPrescriptionType.Berger)
                return CalculateBerger(ac, bc);
            if (type == FittingPrescriptionType.Half_Gain)
                return CalculateHalfGain(ac, bc);
            if (type == FittingPrescriptionType.Third_Gain)
                return CalculateThirdGain(ac, bc);
            if (type == FittingPrescriptionType.NAL_R)
                return CalculateNAL_R(ac);
            if (type == FittingPrescriptionType.NAL_RP)
                return CalculateNAL_RP(ac);
            return null;
        }
        #endregion

        #region IFittingPrescription Members

        public FittingPrescriptionType FittingPrescriptionTypes
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public bool UserSettingsAvailible
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }


        public bool ShowUserSettings()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        IList<ThressholdPoint> IFittingPrescription.BCAudiogram
        {
            get
            {
                return null;
            }
            set
            {
                // The cast accepts only a List<ThressholdPoint> or null; any other IList
                // implementation throws InvalidCastException.
                bcAudiogram = (List<ThressholdPoint>)value;
            }
        }

        IList<ThressholdPoint> IFittingPrescription.ACAudiogram
        {
            get
            {
                return acAudiogram;
            }
            set
            {
                // Same cast rule as BCAudiogram. The list is kept by reference and copied only
                // when a target is calculated.
                acAudiogram = (List<ThressholdPoint>)value;
            }
        }

        IList<ThressholdPoint> IFittingPrescription.UCLAudiogram
        {
            get { return null; }
            set { }
        }

        public IList<ThressholdPoint> RECDValues
        {
            get
            {
                return null;
            }
            set
            {
            }
        } 
        public IList<ThressholdPoint> REUGValues
        {
            set
            {
            }
        }

        public IList<ThressholdPoint> REURValues
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }


        public void SetPrescriptionSetting(FittingPrescriptionCommonSettings setting)
        {
            throw new Exception("The method or operation is not implemented.");
        }        
        
        /// <summary>
        /// Always false; the InputLevel setter below discards its value, and GetTargetCurve ignores
        /// its inputLevel argument.
        /// </summary>
        public bool InputLevelChangable()
        {
            return false;
        }
        
        public int InputLevel
        {
            set
            {
            }
        }

        FittingPrescriptionCommonSettings IFittingPrescription.PrescriptionSetting
        {
            set
            {
                // The only assignment of settings; if it has not run, GetTargetCurve dereferences
                // null and throws NullReferenceException.
                settings = value;
            }
        }

        /// <summary>
        /// Only PureTone reports a target; GetTargetCurve itself does not check testType.
        /// </summary>
        public bool TargetAvailible(FittingPrescritionTestType testType)
        {
            if (testType == FittingPrescritionTestType.PureTone)
                return true;
            return false;
        }

        /// <summary>
        /// testType, inputLevel and audiogramOpposite are ignored: the formula comes only from the
        /// stored settings, and the result is null when no point can be computed.
        /// </summary>
        public IList<ThressholdPoint> GetTargetCurve(FittingPrescritionTestType testType, int inputLevel, IList<ThressholdPoint> audiogramOpposite)
        {
            return CalculateTarget(
                settings.FittingPrescriptionType);
        }

        public IList<ThressholdPoint> ACAudiogramInSPL
        {
            get { return null; }
        }

        public IList<ThressholdPoint> UCLAudiogramInSPL
        {
            get { return null; }
        }

        public IList<ThressholdPoint> PredictedRECDValues
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public IList<ThressholdPoint> PredictedREUGValues
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
        public string ApplicationInstallPath
        {
            set { }
        }

        public IList<ThressholdPoint> SpeechSpectrumAverage(Boolean unaplified)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IList<ThressholdPoint> SpeechSpectrumValleys(Boolean unaplified)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IList<ThressholdPoint> SpeechSpectrumPeaks(Boolean unaplified)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        /// <summary>
        /// Both lists start empty and are replaced whole by the interface setters. CalculateTarget
        /// reads them on every call, so a new audiogram takes effect at the next GetTargetCurve.
        /// </summary>
        private List<ThressholdPoint> bcAudiogram = new List<ThressholdPoint>();
        private List<ThressholdPoint> acAudiogram = new List<ThressholdPoint>();
        private List<ThressholdPoint> uclAudiogram = new List<ThressholdPoint>();

    }



    #endregion Standard Types
}
