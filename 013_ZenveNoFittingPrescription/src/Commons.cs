/*
 * Defines the shared vocabulary of the fitting-prescription code: enums for client, transducer,
 * hearing-aid and test choices, the ThressholdPoint frequency/level pair that every curve is built
 * from, the IFittingPrescription contract that exchanges such curves, a static LTASS table and a
 * family of settings classes. A caller creates one of the settings types (the common base, or the
 * NAL-NL1, NAL-NL2 or DSL mi/o subclass), adjusts its properties and hands it over through the
 * PrescriptionSetting setter. Each subclass pins its FittingPrescriptionType getter to one formula
 * and adds formula-specific options. Equals chains from the subclass fields down to the shared
 * base fields, and Clone copies a whole object shallowly while keeping its runtime type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZenveNo.FittingPrescription
{
    #region Common Enums

    /// <summary>
    /// Undefined is 0 and so the default value; the lookups in DSLVocalEffort and VocalEffortLevel
    /// send it to their fallback branches, which give the normal-speech table, a maximum of 90 and
    /// a minimum of 40.
    /// </summary>
    public enum VocalEffort
    {
        Undefined,
        Normal,
        Raised,
        Shout,
        Loud
    }

    /// <summary>
    /// The numeric value is a step index, not the gain: the gain in the Description is five times
    /// the value, so Gain15 = 3 gives 3 × 5 = 15, and casting the enum to int yields 3, not 15.
    /// </summary>
    public enum ReserveGain
    {
        /// <summary>
        /// Gain of value 0
        /// </summary>
        [Description("0")]
        Gain0 = 0,
        /// <summary>
        /// Gain of value 5
        /// </summary>
        [Description("5")]
        Gain5 = 1,
        /// <summary>
        /// Gain of value 10
        /// </summary>
        [Description("10")]
        Gain10 = 2,
        /// <summary>
        /// Gain of value 15
        /// </summary>
        [Description("15")]
        Gain15 = 3,
        /// <summary>
        /// Gain of value 20
        /// </summary>
        [Description("20")]
        Gain20 = 4,
        /// <summary>
        /// Gain of value 25
        /// </summary>
        [Description("25")]
        Gain25 = 5
    }
    /// <summary>
    /// Angle in which the audiogram was acquired. Used in NAL-RP
    /// </summary>
    public enum AzimuthAngle
    {
        /// <summary>
        /// Numbering starts at 1, with Undefined at -1, so an unassigned AzimuthAngle (0) matches
        /// no member; the settings base class avoids this by starting headOrientation at
        /// Degrees_45.
        /// </summary>
        Undefined = -1,
        Degrees_0 = 1,
        Degrees_45 = 2,
        Degrees_90 = 3,
        _30 = 4,
        _60 = 5,
        // Head orientations of the REM fitting-prescription dialog (040).
        WithPinna360 = 6,
        WithoutPinna360 = 7,
        Reverse360With = 8
    }

    public enum ReferencePosition
    {
        HeadSurface,
        UnditurbedField
    }

    public enum Gender
    {
        /// <summary>
        /// NotSet is -1, so the zero default is Unknown: a settings object whose gender was never
        /// assigned reads Unknown, not NotSet.
        /// </summary>
        NotSet = -1,
        Unknown,
        Male,
        Female
    }
    public enum Age
    {
        None = 0,
        Month_1 = 1,
        Months_2 = 2,
        Months_3 = 3,
        Months_4 = 4,
        Months_5 = 5,
        Months_6 = 6,
        Months_7 = 7,
        Months_8 = 8,
        Months_9 = 9,
        Months_10 = 10,
        Months_11 = 11,
        Months_12 = 12,
        /// <summary>
        /// Values count months. Ranged entries carry the top of their range, so 13 to 15 months is
        /// 15, and from Years_3 on each value is years × 12, e.g. Years_10 = 10 × 12 = 120.
        /// </summary>
        Months_13_15 = 15,
        Months_16_18 = 18,
        Months_19_21 = 21,
        Months_22_24 = 24,
        Years_3 = 36,
        Years_4 = 48,
        Years_5 = 60,
        Years_6 = 72,
        Years_7 = 84,
        Years_8 = 96,
        Years_9 = 108,
        Years_10 = 120,
        Years_11 = 132,
        Years_12 = 144,
        Years_13 = 156,
        Years_14 = 168,
        Years_15 = 180,
        Years_16 = 192,
        Years_17 = 204,
        Years_18 = 216,
        Adult = 300,
        /// <summary>
        /// Birth date today. Not an age in months, so it sits below every other entry.
        /// </summary>
        AgeIsSetToCurentDate = -1,
        // A child of no given age, named by the REM client panel (041).
        Child = 400
    }
    public enum ClientType
    {
        Pediatric = 0,
        Adult = 1
    }
    public enum Language
    {
        Non_Tonal = 0,
        Tonal = 1
    }

    public enum Transducers
    {
        /// <summary>
        /// Undef is -1, so INSERT_TIP (0) is what an unassigned Transducers field holds.
        /// </summary>
        Undef = -1,
        INSERT_TIP = 0,
        INSERT_EARMOLD = 1,
        ABR_TIP = 2,
        ABR_EARMOLD = 3,
        TDH = 4,
        LS0 = 5,
        LS45 = 6,
        LS90 = 7,
        RE_SPL = 8,
        ABR_nHL = 9,
        ABR_eHL = 10,
        ABR_eHL_IA = 11,
        ABR_nHL_EARMOLD = 12,
        IHP = 13,
        ER5_Insert = 14,
        ER3_Insert = 15,
        TDH39 = 16,
        ER2_Insert = 17,
        CR161 = 18,
        DD45Headphone = 19,
        HDA200 = 20,
        CR64 = 21,
        // Free field from behind, offered by the REM transducer list (040).
        LS180 = 22
    }

    public enum HearingAidNumbers
    {
        Monaural = 0,
        Binaural = 1
    }

    public enum VentTypes
    {
        Undef = -1,
        /// <summary>
        /// Implicit numbering continues from Undef's -1, so TIGHT is 0 and the default, OCCLUDED 1,
        /// MM1 2, and so on up to TypeE at 22.
        /// </summary>
        TIGHT,
        OCCLUDED,
        MM1,
        MM2,
        MM3,
        MM3_5,
        OPEN,
        CUSTOM,
        WithoutVent,
        OpenEar,
        ZeroDotOneOpenEar,
        ZeroDotTwoOpenEar,
        ZeroDotThreeOpenEar,
        ZeroDotFourOpenEar,
        Closed,
        V_4mm,
        V_6mm,
        V_8mm,
        Pediatric,
        TypeA,
        TypeC,
        TypeD,
        TypeE
    }

    public enum VerificationSignal
    {
        Speech = 0,
        Pure_tone = 1,
        Speech_noise = 2,
        Chirps = 3,
        ISTS = 4,
        Pink_Noise = 5
    }

    public enum HearingAidStyle
    {
        Undef = -1,
        BTE = 0,
        InTheCanal = 1,
        InTheEar = 2,
        BodyWorn = 3,
        CIC_DEEP = 4,
        CIC_SHALLOW = 5,
        CIC = 6,
        OPENFIT = 7,
        Digital = 8,
        Analog = 9,
        BehindTheEarWithFlexibleCoupler = 10,
        BehindTheEarWithCoupler = 11,
        RIC_MicroBTE = 12,
        RITE_MicroRITE = 13,
        Power = 14,
        Superpower = 15,
        FFC = 16,
        Coil = 17,
        CroS = 18,
        Monaural = 19
    }

    public enum AcousticTransformProcedures
    {
        DEFAULT = 0,
        HA1_TIP = 1,
        HA2_TIP = 2,
        HA1_MOLD = 3,
        HA2_MOLD = 4,
        /// <summary>
        /// These three have no explicit value and continue after HA2_MOLD, so SF0 is 5, SF45 is 6
        /// and SF90 is 7.
        /// </summary>
        SF0,
        SF45,
        SF90,

    }

    public enum RECDType
    {
        HA1_TIP = 0,
        HA2_TIP = 1,
        HA1_MOLD = 2,
        HA2_MOLD = 3,
        Tone = 4,
        Speech = 5,
        Real = 6,
        CompressionOn = 7,
        Average_RECD = 8,
        Deep_RECD = 9,
        Shallow_RECD = 10,
        Supplied_RECD = 11
    }

    public enum FittingPrescritionTestType
    {
        None = 0,
        REIG = 1,
        REAG = 2,
        REAR = 3,
        COUPLER_SPL = 4,
        COUPLER_GAIN = 5,
        SPLOG = 6,
        REIG_SSL_65 = 7,
        PureTone = 8,
        Unamplified = 9,
        Simulated = 10,
        Real = 11,
        SPL90 = 12,
        Hennings = 13
    }

    public enum HearingAidExperience
    {
        Experienced = 0,
        NewUser = 1
    }

    #endregion

    #region Fitting Prescription Specifics

    /// <summary>
    /// Inputs arrive through write-only or read-write members (install path, settings, audiograms,
    /// RECD, REUG and REUR curves, input level) and results leave through get-only curves and
    /// GetTargetCurve; every curve is an IList of ThressholdPoint, so callers and implementations
    /// exchange frequency-indexed data in a single shape.
    /// </summary>
    public interface IFittingPrescription
    {
        string ApplicationInstallPath { set; }
        FittingPrescriptionCommonSettings PrescriptionSetting { set; }

        FittingPrescriptionType FittingPrescriptionTypes { get; }
        bool UserSettingsAvailible { get; }
        bool ShowUserSettings();

        /// <summary>
        /// The Airconduction thresshold in SPL values
        /// </summary>
        IList<ThressholdPoint> ACAudiogramInSPL { get; }

        /// <summary>
        /// The UnComfortable loud threshold in SPL values
        /// </summary>
        IList<ThressholdPoint> UCLAudiogramInSPL { get; }

        /// <summary>
        /// The Bone conduction thresshold
        /// </summary>
        IList<ThressholdPoint> BCAudiogram { get; set; }

        /// <summary>
        /// The AirConduction thresshold
        /// </summary>
        IList<ThressholdPoint> ACAudiogram { get; set; }

        /// <summary>
        /// The UnComfortable loud threshold
        /// </summary>
        IList<ThressholdPoint> UCLAudiogram { get; set; }

        /// <summary>
        /// RECD Values
        /// </summary>
        IList<ThressholdPoint> RECDValues { get; set; }

        /// <summary>
        /// The predicted RECD values
        /// </summary>
        IList<ThressholdPoint> PredictedRECDValues { get; }

        /// <summary>
        /// Predicted REUGValues
        /// </summary>
        IList<ThressholdPoint> PredictedREUGValues { get; }

        /// <summary>
        /// The Real Ear in Gain values
        /// </summary>
        IList<ThressholdPoint> REUGValues { set; }

        /// <summary>
        /// The real ear insert response values
        /// </summary>
        IList<ThressholdPoint> REURValues { set; get; }

        IList<ThressholdPoint> SpeechSpectrumAverage(bool unaplified);

        IList<ThressholdPoint> SpeechSpectrumValleys(bool unaplified);

        IList<ThressholdPoint> SpeechSpectrumPeaks(bool unaplified);

        bool TargetAvailible(FittingPrescritionTestType testType);

        bool InputLevelChangable();

        int InputLevel { set; }

        IList<ThressholdPoint> GetTargetCurve(FittingPrescritionTestType testType, int inputLevel, IList<ThressholdPoint> audiogramOpposite);
    }

    /// <summary>
    /// A structure that keeps track of the thressholdPoints for easier manipulation
    /// </summary>
    public struct ThressholdPoint
    {
        /* This is basically a generic structure to pass pairs of values around*/

        /// <summary>
        /// The frequncy of the thressholdPoint
        /// </summary>
        public double frequency;

        /// <summary>
        /// The HL value for the given Thresshold point
        /// </summary>
        public double intensity;

        /// <summary>
        /// The properties read and write the same public fields, so both forms are interchangeable.
        /// Being a struct, a point read from an IList&lt;ThressholdPoint&gt; is a copy: to change a
        /// point in a list, read it, modify the copy and assign it back by index, since assigning a
        /// member through the indexer does not compile.
        /// </summary>
        public double Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }

        public double Intensity
        {
            get { return intensity; }
            set { intensity = value; }
        }

        public ThressholdPoint(double frequency, double intensity)
        {
            this.frequency = frequency;
            this.intensity = intensity;
        }
    }

    #endregion

    #region LTASS

    /// <summary>
    /// Represents the LTASS values based on DSL#5
    /// </summary>
    public static class LTASS
    {
        /// <summary>
        /// Levels for 25 frequencies from 63 Hz to 16 kHz in ascending order; the values table
        /// below is derived from this one entry by entry.
        /// </summary>
        static ThressholdPoint[] valuesAt70 = new ThressholdPoint[]
        {
            new ThressholdPoint(63, 38.6),
            new ThressholdPoint(80, 43.5),
            new ThressholdPoint(100, 54.4),
            new ThressholdPoint(125, 57.7),
            new ThressholdPoint(160, 56.8),
            new ThressholdPoint(200, 60.2),
            new ThressholdPoint(250, 60.3),
            new ThressholdPoint(315, 59),
            new ThressholdPoint(400, 62.1),
            new ThressholdPoint(500, 62.1),
            new ThressholdPoint(630, 60.5),
            new ThressholdPoint(800, 56.8),
            new ThressholdPoint(1000, 53.7),
            new ThressholdPoint(1250, 53),
            new ThressholdPoint(1600, 52),
            new ThressholdPoint(2000, 48.7),
            new ThressholdPoint(2500, 48.1),
            new ThressholdPoint(3150, 46.8),
            new ThressholdPoint(4000, 45.6),
            new ThressholdPoint(5000, 44.5),
            new ThressholdPoint(6300, 44.3),
            new ThressholdPoint(8000, 43.7),
            new ThressholdPoint(10000, 43.4),
            new ThressholdPoint(12500, 41.3),
            new ThressholdPoint(16000, 40.7)
        };
        /// <summary>
        /// Relative form of the table above, at the same frequencies and in the same order: each
        /// level is the matching valuesAt70 level minus 70, e.g. 63 Hz: 38.6 − 70 = −31.4 and 1
        /// kHz: 53.7 − 70 = −16.3.
        /// </summary>
        static ThressholdPoint[] values = new ThressholdPoint[]
        {

            new ThressholdPoint(63, -31.4),
            new ThressholdPoint(80, -26.5),
            new ThressholdPoint(100, -15.600000000000001),
            new ThressholdPoint(125, -12.299999999999997),
            new ThressholdPoint(160, -13.200000000000003),
            new ThressholdPoint(200, -9.799999999999997),
            new ThressholdPoint(250, -9.700000000000003),
            new ThressholdPoint(315, -11),
            new ThressholdPoint(400, -7.899999999999999),
            new ThressholdPoint(500, -7.899999999999999),
            new ThressholdPoint(630, -9.5),
            new ThressholdPoint(800, -13.200000000000003),
            new ThressholdPoint(1000, -16.299999999999997),
            new ThressholdPoint(1250, -17),
            new ThressholdPoint(1600, -18),
            new ThressholdPoint(2000, -21.299999999999997),
            new ThressholdPoint(2500, -21.900000000000000),
            new ThressholdPoint(3150, -23.200000000000003), 
            new ThressholdPoint(4000, -24.4),
            new ThressholdPoint(5000, -25.5),
            new ThressholdPoint(6300, -25.700000000000003),
            new ThressholdPoint(8000, -26.299999999999997),
            new ThressholdPoint(10000, -26.6),
            new ThressholdPoint(12500, -28.700000000000003),
            new ThressholdPoint(16000, -29.299999999999997)

        };
        /// <summary>
        /// Gets the list of LTASS thressholds as a collection of ThressholdPoints
        /// </summary>
        public static IList<ThressholdPoint> LTASSValues
        {
            // Hands out the static array itself, not a copy: the list is fixed-size, so Add or
            // Remove throw NotSupportedException, and a point assigned through the indexer changes
            // the table for every later caller.
            get { return values; }
        }

        /// <summary>
        /// Linear scan for an exact match against each stored frequency truncated to int, so only
        /// the 25 listed frequencies succeed: GetLTASSValue(1000) returns about −16.3, while 750 or
        /// 1001 matches nothing.
        /// </summary>
        public static double GetLTASSValue(int frequency)
        {
            for (int index = 0; index < values.Length; index++)
                if (frequency == (int)values[index].frequency)
                    return values[index].intensity;

            // Reached for any frequency missing from the table, including ones lying between two
            // entries, since no interpolation is done.
            throw new NotSupportedException("The frequency is not suportet");
        }
    }

    #endregion

    #region GainFormula

    /// <summary>
    /// Represents the formula based on which the Gain values are computed
    /// </summary>
    public class FittingPrescriptionCommonSettings : ICloneable
    {
        /// <summary>
        /// Set by the constructor; the subclasses pin the FittingPrescriptionType getter to a fixed
        /// value, but Equals compares this field and not the getter.
        /// </summary>
        protected FittingPrescriptionType fittingPrescription;
        /// <summary>
        /// Fields without an initializer start at their enum's zero member: reserveGain Gain0,
        /// clientType Pediatric, hearingAidType BTE, transducerType INSERT_TIP, verificationSignal
        /// Speech, gender Unknown, hearingAidExperience Experienced and languageType Non_Tonal.
        /// </summary>
        protected ReserveGain reserveGain;
        
        /// <summary>
        /// Base defaults Adult and Degrees_45; the NAL-NL1 and NAL-NL2 constructors replace them
        /// with Month_1 and Degrees_0, while DSL mi/o keeps them.
        /// </summary>
        protected Age age = Age.Adult;
        protected AzimuthAngle headOrientation = AzimuthAngle.Degrees_45;
        
        protected ClientType clientType;
        protected HearingAidStyle hearingAidType;
        protected Transducers transducerType;
        /// <summary>
        /// ventSize, numberOfHearingAids and couplerType start at OCCLUDED, Binaural and HA2_TIP,
        /// none of which is its enum's zero member, and no subclass constructor changes them.
        /// </summary>
        protected VentTypes ventSize = VentTypes.OCCLUDED;
        protected HearingAidNumbers numberOfHearingAids = HearingAidNumbers.Binaural;
        protected VerificationSignal verificationSignal;
    
        protected RECDType couplerType = RECDType.HA2_TIP;
        protected Gender gender;
        protected HearingAidExperience hearingAidExperience;
        protected Language languageType;

        /// <summary>
        /// Only the formula type is taken here; every other option keeps its initializer or zero
        /// default until a property or subclass constructor sets it.
        /// </summary>
        public FittingPrescriptionCommonSettings(FittingPrescriptionType type)
        {
            this.fittingPrescription = type;
        }

        public virtual FittingPrescriptionType FittingPrescriptionType
        {
            get { return fittingPrescription; }
            set { fittingPrescription = value; }
        }

        public ReserveGain ReserveGain
        {
            get { return reserveGain; }
            set { reserveGain = value; }
        }

        public Age Age
        {
            get { return age; }
            set { age = value; }
        }

        public virtual AzimuthAngle HeadOrientation
        {
            get { return headOrientation; }
            set {
                // Degrees_90 is stored as Degrees_45, so setting 90 and reading back gives 45;
                // every other value, Undefined and the 360 orientations included, is kept as
                // given. Subclass constructors that write the field directly skip this mapping,
                // and Settings_DSL_MIO overrides the property without it.
                if (value.Equals(AzimuthAngle.Degrees_90)) //3
                {
                    // only two choices
                    headOrientation = AzimuthAngle.Degrees_45; //2
                }
                else
                {
                    headOrientation = value;
                }
            }
        }
        public VentTypes VentSize
        {
            set { ventSize = value; }
            get { return ventSize; }
        }

        public ClientType ClientType
        {
            get { return clientType; }
            set { clientType = value; }
        }

        public Transducers Transducer
        {
            set { transducerType = value; }
            get { return transducerType; }
        }

        public HearingAidStyle HearingAidType
        {
            set { hearingAidType = value; }
            get { return hearingAidType; }
        }

        public HearingAidNumbers HearingAidNumber
        {
            set { numberOfHearingAids = value; }
            get { return numberOfHearingAids; }
        }

        public VerificationSignal VerificationSignal
        {
            set { verificationSignal = value; }
            get { return verificationSignal; }
        }

        public Language LanguageType
        {
            set { languageType = value; }
            get { return languageType; }
        }

        public RECDType CouplerType 
        {
            get { return couplerType; }
            set { couplerType = value; }
        }

        public Gender Gender
        {
            get { return gender; }
            set { gender = value; }
        }

        public HearingAidExperience HearingAidExperience
        {
            get { return hearingAidExperience; }
            set { hearingAidExperience = value; }
        }

        /// <summary>
        /// Requires the exact same runtime type, so a base object never equals a subclass object
        /// even when the shared fields match. Each subclass Equals first compares its own options
        /// and then ends here with the same obj, so this type check passes again.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != GetType())
                return false;

            FittingPrescriptionCommonSettings other = (FittingPrescriptionCommonSettings)obj;
            return fittingPrescription == other.fittingPrescription
                && reserveGain == other.reserveGain
                && age == other.age
                && headOrientation == other.headOrientation
                && clientType == other.clientType
                && hearingAidType == other.hearingAidType
                && transducerType == other.transducerType
                && ventSize == other.ventSize
                && numberOfHearingAids == other.numberOfHearingAids
                && verificationSignal == other.verificationSignal
                && couplerType == other.couplerType
                && gender == other.gender
                && hearingAidExperience == other.hearingAidExperience;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// MemberwiseClone keeps the runtime type, so cloning a Settings_NAL_NL2 yields a
        /// Settings_NAL_NL2. The copy is shallow: enum and value fields become independent, but
        /// reference fields such as the DSL mi/o correction lists stay shared with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class Settings_NAL_NL1 : FittingPrescriptionCommonSettings
    {
        private int wideBandCompressionThresshold = 50;
        private TubingNAL_NL1 tubing = TubingNAL_NL1.NONE;
        private LimitNAL_NL1 limit = LimitNAL_NL1.Off;
        private bool useBCValues = false;

        /// <summary>
        /// Runs after the field initializers and the base constructor, so these assignments win:
        /// tubing ends as CFA2 rather than the NONE from its initializer, and the base defaults
        /// Adult and Degrees_45 become Month_1 and Degrees_0. BTE and INSERT_TIP were already the
        /// zero defaults.
        /// </summary>
        public Settings_NAL_NL1() : base(FittingPrescriptionType.NAL_NL1)
        {
            this.wideBandCompressionThresshold = 50;
            hearingAidType = HearingAidStyle.BTE;
            tubing = TubingNAL_NL1.CFA2;
            limit = LimitNAL_NL1.Off;

            headOrientation = AzimuthAngle.Degrees_0;
            age = Age.Month_1;
            clientType = ClientType.Adult;
            transducerType = Transducers.INSERT_TIP;
        }

        /// <summary>
        /// Always reports NAL_NL1. Only the getter is overridden, so a write through the inherited
        /// setter still changes the base field, which Equals compares, without changing what this
        /// getter returns.
        /// </summary>
        public override FittingPrescriptionType FittingPrescriptionType
        {
            get { return FittingPrescriptionType.NAL_NL1; }
        }

        public int WideBandCompressionThresshold
        {
            get { return wideBandCompressionThresshold; }
            set { wideBandCompressionThresshold = value; }
        }

        public TubingNAL_NL1 Tubing
        {
            get { return tubing; }
            set { tubing = value; }
        }

        public LimitNAL_NL1 Limit
        {
            get { return limit; }
            set { limit = value; }
        }

        public bool UseBCValues
        {
            get { return useBCValues; }
            set { useBCValues = value; }
        }

        /// <summary>
        /// Exact-type check first, then the four NAL-NL1 options, then the base comparison of the
        /// shared fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(Settings_NAL_NL1))
                return false;

            Settings_NAL_NL1 other = (Settings_NAL_NL1)obj;
            if (wideBandCompressionThresshold != other.wideBandCompressionThresshold
                || tubing != other.tubing
                || limit != other.limit
                || useBCValues != other.useBCValues)
                return false;

            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }

    public class Settings_NAL_NL2 : FittingPrescriptionCommonSettings
    {
        private int wideBandCompressionThresshold = 50;
        private TubingNAL_NL2 tubing = TubingNAL_NL2.NONE;
        private LimitNAL_NL2 limit = LimitNAL_NL2.Off;
        private bool useBCValues = false;
        private CompressionSpeedNAL_NL2 compressionSpeed = CompressionSpeedNAL_NL2.Fast;

        /// <summary>
        /// Same order as in the NAL-NL1 settings: the body moves tubing from NONE to LIBBY3 and
        /// sets Degrees_0, Month_1 and Adult, while compressionSpeed keeps its initializer, Fast.
        /// </summary>
        public Settings_NAL_NL2() : base(FittingPrescriptionType.NAL_NL2)
        {
            this.wideBandCompressionThresshold = 50;
            hearingAidType = HearingAidStyle.BTE;
            tubing = TubingNAL_NL2.LIBBY3;
            limit = LimitNAL_NL2.Off;

            headOrientation = AzimuthAngle.Degrees_0;
            age = Age.Month_1;
            clientType = ClientType.Adult;
            transducerType = Transducers.INSERT_TIP;
        }

        /// <summary>
        /// Fixed to NAL_NL2; as with NAL-NL1, the inherited setter still writes the base field that
        /// Equals compares.
        /// </summary>
        public override FittingPrescriptionType FittingPrescriptionType
        {
            get { return FittingPrescriptionType.NAL_NL2; }
        }

        public int WideBandCompressionThresshold
        {
            get { return wideBandCompressionThresshold; }
            set { wideBandCompressionThresshold = value; }
        }

        public TubingNAL_NL2 Tubing
        {
            get { return tubing; }
            set { tubing = value; }
        }

        public LimitNAL_NL2 Limit
        {
            get { return limit; }
            set { limit = value; }
        }

        public bool UseBCValues
        {
            get { return useBCValues; }
            set { useBCValues = value; }
        }

        public CompressionSpeedNAL_NL2 CompressionSpeed
        {
            get { return compressionSpeed; }
            set { compressionSpeed = value; }
        }

        /// <summary>
        /// Compares the same options as NAL-NL1 plus compressionSpeed before handing over to the
        /// base comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(Settings_NAL_NL2))
                return false;

            Settings_NAL_NL2 other = (Settings_NAL_NL2)obj;
            if (wideBandCompressionThresshold != other.wideBandCompressionThresshold
                || tubing != other.tubing
                || limit != other.limit
                || useBCValues != other.useBCValues
                || compressionSpeed != other.compressionSpeed)
                return false;

            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public enum CompressionSpeedNAL_NL2
    {
        Slow = 0,
        Fast = 1,
        Dual = 2,
        Medium = 3
    }

    /// <summary>
    /// Represents the type of Instrument model to be used
    /// </summary>
    public enum CircuitTypeDSL_mi_o
    {
        Linear = 0,
        WDRC = 1
    }
    /// <summary>
    /// Represents the type of Phyiscal enviroment to be used
    /// </summary>
    public enum EnvironmentTypeDSL_mi_o
    {
        Silent = 0,
        Noise = 1,
        Manual = 2
    }

    public enum DataUnits
    {
        None,
        dbHL,
        RESPL,
        SF,
        nHL,
        eHL,
        dBSPL,
        dBvHL,
        dBvSPL,
        Gain,
        RMSvoltage
    }
    public class Settings_DSL_MIO : FittingPrescriptionCommonSettings
    {
        CircuitTypeDSL_mi_o circuitType = CircuitTypeDSL_mi_o.WDRC;
        DataUnits thresholdValueUnits = DataUnits.dbHL;
        private EnvironmentTypeDSL_mi_o environmentType;
        private IList<ThressholdPoint> nHLeHL = null;
        private IList<ThressholdPoint> eHLValues = null;

        /// <summary>
        /// Adds nothing to the base defaults, so a new instance has age Adult, head orientation
        /// Degrees_45, circuit WDRC, units dbHL, environment Silent (the zero member) and both
        /// correction lists null.
        /// </summary>
        public Settings_DSL_MIO() : base(FittingPrescriptionType.DSL_mi_o)
        {
        }

        /// <summary>
        /// Checks circuit, environment and units here; verificationSignal is compared here and
        /// again in the base.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(Settings_DSL_MIO))
                return false;

            Settings_DSL_MIO other = (Settings_DSL_MIO)obj;
            if (verificationSignal != other.verificationSignal
                || circuitType != other.circuitType
                || environmentType != other.environmentType
                || thresholdValueUnits != other.thresholdValueUnits)
                return false;

            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Stores any value unchanged, so unlike the base property, Degrees_90 stays Degrees_90.
        /// </summary>
        public override AzimuthAngle HeadOrientation
        {
            get { return base.headOrientation; }
            set { base.headOrientation = value; }
        }

        /// <summary>
        /// Fixed to DSL_mi_o whatever the stored field holds.
        /// </summary>
        public override FittingPrescriptionType FittingPrescriptionType
        {
            get { return FittingPrescriptionType.DSL_mi_o; }
        }

        /// <summary>
        /// Get/Set the kind of Circuit type to be used
        /// </summary>
        public CircuitTypeDSL_mi_o CircuitType
        {
            get { return circuitType; }
            set { circuitType = value; }
        }

        /// <summary>
        /// Get/Set the kind of Enviroment type to use with dsl prescription
        /// </summary>
        public EnvironmentTypeDSL_mi_o EnvironmentType
        {
            get { return environmentType; }
            set { environmentType = value; }
        }

        public DataUnits ThresholdValueUnits
        {
            get { return thresholdValueUnits; }
            set { thresholdValueUnits = value; }
        }

        /// <summary>
        /// Null until assigned, and Clone leaves the copy pointing at the same list instance as the
        /// original.
        /// </summary>
        public IList<ThressholdPoint> Correction_nHLeHL
        {
            get { return nHLeHL; }
            set { nHLeHL = value; }
        }

        public IList<ThressholdPoint> EstimatedHLValues
        {
            get { return eHLValues; }
            set { eHLValues = value; }
        }

    }
    /// <summary>
    /// Represents the fitting types for the given target  circuit
    /// </summary>
    public enum FittingPrescriptionType
    {
        /// <summary>
        /// Only the members from Berger to NAL_NL2 carry a Description. Values run without gaps
        /// from 0 to 17 and then jump to 27, so they are not a dense 0-based index.
        /// </summary>
        [Description("Berger")]
        Berger = 0,
        [Description("DSL mi/o")]
        DSL_mi_o = 1,
        [Description("Half Gain")]
        Half_Gain = 2,
        [Description("NAL-NL1")]
        NAL_NL1 = 3,
        [Description("NAL-R")]
        NAL_R = 4,
        [Description("NAL-RP")]
        NAL_RP = 5,
        [Description("Pogo1")]
        Pogo1 = 6,
        [Description("Pogo2")]
        Pogo2 = 7,
        [Description("Third Gain")]
        Third_Gain = 8,
        [Description("Custom")]
        Custom = 9,
        [Description("NAL-NL2")]
        NAL_NL2 = 10,
        // Members the REM settings screens (040/041) offer besides the ones above.
        NAL_NL2_Revised = 11,
        DSLv5_adult = 12,
        DSLv5_peds = 13,
        DSLv5_peds_childMale = 14,
        DSLv5_peds_childFemale = 15,
        Analogue = 16,
        RITI = 17,
        // Members the REM measurement screens (041) name besides the ones above.
        BBModel = 27,
        LLL = 28,
        Lybarger = 29,
        RECD = 30
    }

    /// <summary>
    /// Implicit numbering from 0, so LIBBY4 is the zero default and NONE is 7; Settings_NAL_NL1
    /// starts at NONE and its constructor moves to CFA2 (2).
    /// </summary>
    public enum TubingNAL_NL1
    {
        LIBBY4,
        LIBBY3,
        CFA2,
        CFA3,
        No13,
        sixC5,
        sixC10,
        NONE,
        T_120,
        T_150,
        T_180,
        T_210,
        T_240,
        T_270,
        T_300
    }

    public enum TubingNAL_NL2_OLD_AND_WRONG
    {
        LIBBY4,
        LIBBY3,
        CFA2,
        CFA3,
        No13,
        sixC5,
        sixC10,
        NONE
    }

    /// <summary>
    /// Members and order differ from the NAL-NL1 tubing enum: here LIBBY3 is 1 and NONE is 5.
    /// </summary>
    public enum TubingNAL_NL2
    {
        LIBBY4,
        LIBBY3,
        No13,
        ThinTube,
        RITC,
        NONE,
        TypicalTubing,
        ShortTubing,
        ShortSlimTubing,
        Tubing1mm
    }
    /// <summary>
    /// Represents the Limiting of the wide band prescription
    /// </summary>
    public enum LimitNAL_NL1
    {
        /// <summary>
        /// Starts at 1, so the zero value matches no member; the NAL-NL1 settings initialise limit
        /// to Off.
        /// </summary>
        Off = 1,
        WideBand = 2,
        MultiChannel = 3,
        lm1avg = 4,
        lm2avg = 5
    }
    /// <summary>
    /// Represents the Limiting of the wide band prescription
    /// </summary>
    public enum LimitNAL_NL2
    {
        /// <summary>
        /// Also starts at 1, so zero is unnamed; the NAL-NL2 settings initialise limit to Off.
        /// </summary>
        Off = 1,
        WideBand = 2,
        MultiChannel = 3,
        NormalDoNotExceedUCL = 4,
        CaseCInexperiencedLimitCriticalBandLevels = 5,
        CaseDExperiencedCriticalBand = 6
    }

    #endregion

}
