/*
 * Wraps the native NAL-NL2 library behind IFittingPrescription: callers set the settings object
 * and the AC, BC and UCL audiograms through properties, then ask GetTargetCurve for a REIG, REAG
 * or SPLOG curve at an input level. Converter methods map settings enums to the library's integer
 * codes. Audiograms are packed into 9-slot arrays ordered by the 250 to 8000 Hz table, with 999
 * where no point exists, and gain results come back in 19-slot arrays mapped to the 125 to 8000 Hz
 * table. The initNALdone flag records whether crossover frequencies have been handed to setBWC;
 * audiogram changes and every GetTargetCurve call clear it. PrescriptionSetting must be set before
 * any calculation, because nearly every method reads settings without a null check.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics;

namespace ZenveNo.FittingPrescription
{
    /// <summary>
    /// Each instance keeps state between calls (settings, audiograms, the crossover flag), so one
    /// instance describes one client and ear at a time. The library setters called here take no
    /// handle, so the values they set stay inside the library and apply to whatever calculation
    /// comes next. That is why the gain methods push every setting again under a lock on the
    /// instance before each computation.
    /// </summary>
    public class NALNL2Wrapper : IFittingPrescription
    {

        /// <summary>
        /// True once CrossOverFrequencies_NL2 and setBWC have run for the current audiograms. The
        /// AC and BC setters clear it only when the new list differs from the stored one.
        /// GetTargetCurve clears it on every call, so a target request always recomputes the
        /// crossover setup.
        /// </summary>
        private bool initNALdone = false;

        /// <summary>
        /// Null until PrescriptionSetting is assigned. The setter casts to Settings_NAL_NL2, so any
        /// other settings type throws InvalidCastException at assignment rather than later.
        /// </summary>
        private Settings_NAL_NL2 settings = null;

        /// <summary>
        /// Points of any frequency may be stored, but InitializeArrays passes on only those that
        /// exactly match the nine frequencies of GetIndexByFrequency9 and drops the rest.
        /// </summary>
        private IList<ThressholdPoint> acAudiogram = null;
        /// <summary>
        /// Read only when settings.UseBCValues is true; otherwise InitializeArrays copies AC into
        /// BC, so the library sees no air-bone gap.
        /// </summary>
        private IList<ThressholdPoint> bcAudiogram = null;
        /// <summary>
        /// Private and written only through UCLAudiogram, so its one use in this class is the REDD
        /// offset in UCLAudiogramInSPL.
        /// </summary>
        private IList<ThressholdPoint> uclAudiogram = null;

        /// <summary>
        /// Replaced on every GetTargetCurve call by that call's argument. InitializeArrays packs it
        /// into ACother; null leaves ACother at 999 in all nine slots.
        /// </summary>
        private IList<ThressholdPoint> audiogramOpposite = null;

        private int inputLevel = 0;

        private bool useCoupler = false;

        #region Load DLLNAL-NL2 imports
        /// <summary>
        /// Entry points are resolved on first call. A missing DLL or export throws
        /// DllNotFoundException or EntryPointNotFoundException at that call, not at construction.
        /// Double and int arrays are passed as pointers to their first element, so each buffer must
        /// be at least as long as the library writes.
        /// </summary>
        [DllImport("NAL-NL2.dll", EntryPoint = "test_Set_calcOnly", CharSet = CharSet.Ansi)]
        static extern void test_Set_calcOnly(bool calcOnly);

        [DllImport("NAL-NL2.dll", EntryPoint = "dllVersion", CharSet = CharSet.Ansi)]
        private static extern int dllVersion(ref int major, ref int minor);

        [DllImport("NAL-NL2.dll", EntryPoint = "GetREDDindiv", CharSet = CharSet.Ansi)]
        private static extern int GetREDDindiv(double[] REDD, int defValues);

        /// <summary>
        /// The 9 variants are paired in this class with 9-slot buffers that map to the 250 to 8000
        /// Hz table.
        /// </summary>
        [DllImport("NAL-NL2.dll", EntryPoint = "GetREDDindiv9", CharSet = CharSet.Ansi)]
        private static extern int GetREDDindiv9(double[] REDD, int defValues);

        /// <summary>
        /// The REUR functions take dateOfBirth as a yyyymmdd integer built by ConvertDateOfBirth,
        /// and direction as the code from ConvertAzimuthAngle.
        /// </summary>
        [DllImport("NAL-NL2.dll", EntryPoint = "GetREURindiv", CharSet = CharSet.Ansi)]
        private static extern int GetREURindiv( 
            double[] REUR, int defValues, int dateOfBirth, int direction, int mic);

        [DllImport("NAL-NL2.dll", EntryPoint = "GetREURindiv9", CharSet = CharSet.Ansi)]
        private static extern int GetREURindiv9(
            double[] REUR, int defValues, int dateOfBirth, int direction, int mic);

        [DllImport("NAL-NL2.dll", EntryPoint = "SetREDDindiv", CharSet = CharSet.Ansi)]
        private static extern int SetREDDindiv(double[] REDD, int defValues);

        [DllImport("NAL-NL2.dll", EntryPoint = "SetREDDindiv9", CharSet = CharSet.Ansi)]
        private static extern int SetREDDindiv9(double[] REDD, int defValues);

        [DllImport("NAL-NL2.dll", EntryPoint = "SetREURindiv", CharSet = CharSet.Ansi)]
        private static extern int SetREURindiv(
            double[] REUR, int defValues, int dateOfBirth, int direction, int mic);

        [DllImport("NAL-NL2.dll", EntryPoint = "SetREURindiv9", CharSet = CharSet.Ansi)]
        private static extern int SetREURindiv9(
            double[] REUR, int defValues, int dateOfBirth, int direction, int mic);

        [DllImport("NAL-NL2.dll", EntryPoint = "ReturnValues_NL2", CharSet = CharSet.Ansi)]
        private static extern int ReturnValues_NL2(double[] MAF, double[] BWC, double[] ESCD);
       
        [DllImport("NAL-NL2.dll", EntryPoint = "SetRECDh_indiv9_NL2", CharSet = CharSet.Ansi)]
        private static extern int SetRECDh_indiv9_NL2(double[] RECDh);

        [DllImport("NAL-NL2.dll", EntryPoint = "SetRECDt_indiv9_NL2", CharSet = CharSet.Ansi)]
        private static extern int SetRECDt_indiv9_NL2(double[] RECDt);

        [DllImport("NAL-NL2.dll", EntryPoint = "GetRECDt_indiv9_NL2", CharSet = CharSet.Ansi)]
        private static extern int GetRECDt_indiv9_NL2(double[] RECDt, int RECDmeasType, int dateOfBirth, 
            int aidType, int tubing, int vent, int earpiece, int coupler, int fittingDepth);

        [DllImport("NAL-NL2.dll", EntryPoint = "GetRECDh_indiv9_NL2", CharSet = CharSet.Ansi)]
        private static extern int GetRECDh_indiv9_NL2(double[] RECDh, int RECDmeasType, int dateOfBirth, 
            int aidType, int tubing, int vent, int coupler, int fittingDepth);


        /// <summary>
        /// The gain functions fill their first array. Callers here pass 19-slot buffers and read
        /// all 19 slots, treating values of 999 or more as absent.
        /// </summary>
        [DllImport("NAL-NL2.dll", EntryPoint = "RealEarInsertionGain_NL2", CharSet = CharSet.Ansi)]
        private static extern int RealEarInsertionGain_NL2(
            double[] REIR, double[] AC, double[] BC, double L, int limiting, int channels, int direction, int mic, double[] ACother, int noOfAids);

        [DllImport("NAL-NL2.dll", EntryPoint = "RealEarAidedGain_NL2", CharSet = CharSet.Ansi)]
        private static extern int RealEarAidedGain_NL2(
            double[] REAG, double[] AC, double[] BC, double L, int limiting, int channels, int direction, int mic, double[] ACother, int noOfAids);

        [DllImport("NAL-NL2.dll", EntryPoint = "TccCouplerGain_NL2", CharSet = CharSet.Ansi)]
        private static extern int TccCouplerGain_NL2(
            double[] TccCG, double[] AC, double[] BC, double L, int limiting, int channels, int direction, int mic, int target,
            int aidType, double[] ACother, int noOfAids, int tubing, int vent, int RECDmeasType, int[] lineType);

        [DllImport("NAL-NL2.dll", EntryPoint = "EarSimulatorGain_NL2", CharSet = CharSet.Ansi)]
        private static extern int EarSimulatorGain_NL2(
            double[] ESG, double[] AC, double[] BC, double L, int limiting, int channels, int direction, int mic, int target,
            int aidType, double[] ACother, int noOfAids, int tubing, int vent, int RECDmeasType, int[] lineType);

        [DllImport("NAL-NL2.dll", EntryPoint = "RealEarInputOutputCurve_NL2", CharSet = CharSet.Ansi)]
        private static extern int RealEarInputOutputCurve_NL2(
            double[] REIO, double[] REIOunl, double[] AC, double[] BC, int graphFreq, int startLevel, int finishLevel, int direction, int mic,
            int limiting, int channels, int target, double[] ACother, int noOfAids);

        [DllImport("NAL-NL2.dll", EntryPoint = "TccInputOutputCurve_NL2", CharSet = CharSet.Ansi)]
        private static extern int TccInputOutputCurve_NL2(
            double[] TccIO, double[] TccIOunl, double[] AC, double[] BC, int graphFreq, int startLevel, int finishLevel, int limiting,
            int channels, int direction, int mic, int target, int aidType, double[] ACother, int noOfAids, int tubing, int vent,
            int RECDmeasType, int[] lineType);

        [DllImport("NAL-NL2.dll", EntryPoint = "EarSimulatorInputOutputCurve_NL2", CharSet = CharSet.Ansi)]
        private static extern int EarSimulatorInputOutputCurve_NL2(
            double[] ESIO, double[] ESIOunl, double[] AC, double[] BC, int graphFreq, int startLevel, int finishLevel, int limiting,
            int channels, int direction, int mic, int target, int aidType, double[] ACother, int noOfAids, int tubing, int vent,
            int RECDmeasType, int[] lineType);

        /// <summary>
        /// Takes the crossover array that CrossOverFrequencies_NL2 produced for the same channel
        /// count. Both gain methods call the two back to back inside the lock.
        /// </summary>
        [DllImport("NAL-NL2.dll", EntryPoint = "setBWC", CharSet = CharSet.Ansi)]
        private static extern int setBWC(int channels, double[] crossOver);

        /// <summary>
        /// Callers prefill CT with the wideband threshold in all 19 slots before this call. The int
        /// bandWidth receives the verification flag, which is 0 or 1.
        /// </summary>
        [DllImport("NAL-NL2.dll", EntryPoint = "CompressionThreshold_NL2", CharSet = CharSet.Ansi)]
        private static extern int CompressionThreshold_NL2(double[] CT,
            int bandWidth, int selection, int WBCT, int aidType,
            int direction, int mic, int[] calcCh);

        /// <summary>
        /// These five setters return nothing and carry no instance handle. GetREIG and GetREAG call
        /// all five before each gain calculation, so results follow the current settings even if
        /// another call changed them in between.
        /// </summary>
        [DllImport("NAL-NL2.dll", EntryPoint = "SetAdultChild", CharSet = CharSet.Ansi)]
        private static extern void SetAdultChild(int adultChild, int dateOfBirth);

        [DllImport("NAL-NL2.dll", EntryPoint = "SetExperience", CharSet = CharSet.Ansi)]
        private static extern void SetExperience(int experience);

        [DllImport("NAL-NL2.dll", EntryPoint = "SetCompSpeed", CharSet = CharSet.Ansi)]
        private static extern void SetCompSpeed(int compSpeed);

        [DllImport("NAL-NL2.dll", EntryPoint = "SetTonalLanguage", CharSet = CharSet.Ansi)]
        private static extern void SetTonalLanguage(int tonal);

        [DllImport("NAL-NL2.dll", EntryPoint = "SetGender", CharSet = CharSet.Ansi)]
        private static extern void SetGender(int gender);

        [DllImport("NAL-NL2.dll", EntryPoint = "getMPO_NL2", CharSet = CharSet.Ansi)]
        private static extern int getMPO_NL2(double[] MPO, int type, double[] AC, double[] BC, int channels, int limiting);

        [DllImport("NAL-NL2.dll", EntryPoint = "AidedThreshold_NL2", CharSet = CharSet.Ansi)]
        private static extern int AidedThreshold_NL2(double[] AT, double[] AC, double[] BC, double[] CT, int dbOption,
            double[] ACother, int noOfAids, int limiting, int channels, int direction, int mic);

        [DllImport("NAL-NL2.dll", EntryPoint = "Speech_o_Gram_NL2", CharSet = CharSet.Ansi)]
        private static extern int Speech_o_Gram_NL2(
            double[] Speech_rms, double[] Speech_max, double[] Speech_min, double[] Speech_thresh, double[] AC, double[] BC, double L,
            int limiting, int channels, int direction, int mic, double[] ACother, int noOfAids);

        [DllImport("NAL-NL2.dll", EntryPoint = "CrossOverFrequencies_NL2", CharSet = CharSet.Ansi)]
        private static extern int CrossOverFrequencies_NL2(double[] CFArray, int channels, double[] AC, double[] BC, int[] FreqInCh);

        [DllImport("NAL-NL2.dll", EntryPoint = "CenterFrequencies", CharSet = CharSet.Ansi)]
        private static extern int CenterFrequencies(int[] centerF, double[] CFArray, int channels);

        [DllImport("NAL-NL2.dll", EntryPoint = "CompressionRatio_NL2", CharSet = CharSet.Ansi)]
        private static extern int CompressionRatio_NL2(double[] CR, int channels, int[] centreFreq, double[] AC, double[] BC,
            int direction, int mic, int limiting, double[] ACother, int noOfAids);

        /// <summary>
        /// Returns a single gain for the frequency index in freqRequired, which is why the Speech
        /// branches call it once for each of the 19 indices.
        /// </summary>
        [DllImport("NAL-NL2.dll", EntryPoint = "GainAt_NL2", CharSet = CharSet.Ansi)]
        private static extern double GainAt_NL2(int freqRequired, int targetType, double[] AC, double[] BC, double L, int limiting, int channels,
            int direction, int mic, double[] ACother, int noOfAids, int bandWidth, int target, int aidType, int tubing, int vent, int RECDmeasType);

        [DllImport("NAL-NL2.dll", EntryPoint = "Get_SI_NL2", CharSet = CharSet.Ansi)]
        private static extern double Get_SI_NL2(int s, double[] REAG, double[] limit);

        [DllImport("NAL-NL2.dll", EntryPoint = "Get_SII", CharSet = CharSet.Ansi)]
        private static extern double Get_SII(int nCompSpeed, double[] Speech_thresh, int s, double[] REAG, double[] REAGp, double[] REAGm,
            double[] REUR);
        #endregion
 

        #region Public methods
        public void GetNALNL2DLLVersion(ref int major, ref int minor)
        {
            // The library writes the version into the caller's ref variables; its int return value
            // is discarded here.
            dllVersion(ref major, ref minor);
        }


        private IList<ThressholdPoint> GetRECD()
        {
            // Asks the library for a 9-point RECD that fits the current age, aid style, tubing,
            // vent and coupler settings. Each value is then paired with the 9-point frequency
            // table, so the list always holds nine points in ascending order from 250 to 8000 Hz.
            List<ThressholdPoint> result = new List<ThressholdPoint>();

            double[] RECDt = new double[9];
            // Measurement type is fixed at 1 for this query, while PredictedRECDValues passes 0 to
            // the h variant.
            int RECDmeasType = 1;
                        

            // Counted back from the current date, so the same Age value yields a different integer
            // on a different day.
            int dateOfBirth = this.ConvertDateOfBirth(settings.Age);

            // The aid style feeds both aidType and, below, the fitting depth. Tubing and vent use
            // their own converters, and every converter maps unknown values to 0.
            int aidType = ConvertAidTypeEnum(settings.HearingAidType);
            int tubing = this.ConvertTubingEnum(this.settings.Tubing);
            int vent = this.ConvertVentoutEnum(settings.VentSize);

            // Argument order matters: earpiece comes from GetEarPiece, the coupler argument from
            // GetRECDType (both from CouplerType), and fitting depth from the aid style.
            GetRECDt_indiv9_NL2(RECDt, RECDmeasType, dateOfBirth, 
                aidType, tubing, vent, this.GetEarPiece(settings.CouplerType), this.GetRECDType(settings.CouplerType), this.GetFittingDepth(settings.HearingAidType));

            for (int i = 0; i < 9; i++)
                result.Add(new ThressholdPoint(this.GetFrequencyByIndex9(i), RECDt[i]));

            return result;
        }

        private void SetRECD(IList<ThressholdPoint> points)
        {
            // Slots with no matching point stay 0, so an empty or null list sends an all-zero RECD
            // to the library.
            double[] RECD = new double[9];

            for (int i = 0; i < 9; i++)
                RECD[i] = 0.0;
            if (points != null)
            {
                for (int i = 0; i < points.Count; i++)
                {
                    // Points at frequencies outside the 9-point table (for example 750 Hz) give -1
                    // and are skipped. For a duplicated frequency the later point overwrites the
                    // earlier.
                    int idx = this.GetIndexByFrequency9(points[i].Frequency);

                    // Convert.ToInt32 rounds half to even before the value is stored as double:
                    // 7.5 becomes 8, 6.5 becomes 6, and 6.4 becomes 6.
                    if (idx != -1)
                        RECD[idx] = Convert.ToInt32(points[i].Intensity);
                }
            }
            SetRECDt_indiv9_NL2(RECD);
        }

        /// <summary>
        /// Gets the Real Ear to Insert Gain target curve for the current settings of NAL-NL2 algorithm.
        /// </summary>
        /// <returns>Array of points defining the Real Ear to Insert Gain target curve for the current settings of NAL-NL2 algorithm.</returns>
        private IList<ThressholdPoint> GetREIG(int inputLevel)
        {
            // The steps are: pack the audiograms, give up on missing core thresholds, optionally
            // derive BC from the air-bone gap, then under the lock set up the crossover bands,
            // push REUR, compression thresholds and client factors, and compute REIG. After the
            // call, slots at or above 999 are left out, so the list can hold fewer than 19 points.
            List<ThressholdPoint> result = new List<ThressholdPoint>();

            // 19 slots, matching the GetFrequencyByIndex19 table used to label the results.
            double[] REIG = new double[19];
            double[] AC = new double[9];
            double[] BC = new double[9];

            int L = inputLevel;
            // Limiting code from ConvertLimit: 0 for NormalDoNotExceedUCL and for unknown values,
            // 1 and 2 for the two critical-band cases.
            int limiting = this.ConvertLimit(settings.Limit);
            // Starts at 1. The crossover branch raises it to 4 only when the verification signal
            // is Chirps.
            int channels = 1;
            // 0, 1 or 2 from ConvertAzimuthAngle for 0, 45 and 90 degrees.
            int direction = this.ConvertAzimuthAngle(settings.HeadOrientation);
            int mic = 1;

            double[] ACother = new double[9];

            // 0 for monaural or unknown, 1 for binaural.
            int noOfAids = this.ConvertHearingAidNumber(settings.HearingAidNumber);

            // Replaced by a channels + 1 slot buffer when the crossover branch runs: one channel
            // gives 2 edges, four channels give 5.
            double[] CrossOverF = new double[4];
            int[] FreqInCh = new int[19];

            int[] centerF = new int[19];
            double[] MPFC = new double[19];
            int[] calcCh = new int[19];

            // 1 only for Speech, 0 for Chirps and anything else. The flag picks the gain path
            // below and is also passed to the library as a bandWidth argument.
            int verification = 0;
            if (settings.VerificationSignal == VerificationSignal.Speech)
                verification = 1;

            // 0 here, whereas GetREAG passes 1 for the same argument.
            int selection = 0;
            int aidType = this.ConvertAidTypeEnum(settings.HearingAidType);
            int tubing = this.ConvertTubingEnum(this.settings.Tubing);
            int vent = this.ConvertVentoutEnum(settings.VentSize);

            int g;
            for (g = 0; g < 19; g++)
                calcCh[g] = 1;
            // Fills AC, BC and ACother with 999 and then with the stored audiogram values. BC
            // equals AC at this point unless UseBCValues is set.
            InitializeArrays(AC, BC, ACother);
            //Errors no audiogram values
            if (AC[GetIndexByFrequency9(500.0)] == 999.0 || AC[GetIndexByFrequency9(1000.0)] == 999.0 ||
                AC[GetIndexByFrequency9(2000.0)] == 999.0 || AC[GetIndexByFrequency9(4000.0)] == 999.0)
            {
                // Returns before any library call, so no crossover setup, REUR write or setter
                // call happens for an audiogram lacking 500, 1000, 2000 or 4000 Hz.
                return result;
            }
            //Sets bcAudiogram to acAudigoram if not specified
            if (this.settings.UseBCValues)
                this.InitializeBCValues(AC, BC);

            int k;
            for (k = 0; k < 19; k++)
                calcCh[k] = 0;

            // Fetched from the library for the current age and direction before the lock, then
            // written back inside the lock.
            IList<ThressholdPoint> REUR = this.GetREUR();
            // Keeps the crossover setup, the setters and the gain call of one request together,
            // since the library holds the set values between calls. Outside code that locks on the
            // same wrapper object also waits here.
            lock (this)
            {
                // Reached from GetTargetCurve, which has just cleared the flag, so the crossover
                // setup runs for each request. The flag then stays set until the audiograms change
                // or the next request.
                if (!this.initNALdone)
                {
                    // Four bands only for Chirps. The resulting channels value is used for the
                    // rest of the request, including the gain call.
                    if (this.settings.VerificationSignal == VerificationSignal.Chirps)
                        channels = 4;

                    CrossOverF = new double[channels + 1];
                    centerF = new int[channels + 1];
                    // Uses the already derived BC, so crossover frequencies reflect the
                    // interpolated bone thresholds when UseBCValues is set. FreqInCh is a 19-slot
                    // buffer the library fills.
                    CrossOverFrequencies_NL2(CrossOverF, channels, AC, BC, FreqInCh);
                    setBWC(channels, CrossOverF);
                    initNALdone = true;
                }

                // Written with defValues 1, while GetREUR reads with defValues 0.
                this.SetREUR(REUR);//


                // Derives the band centre frequencies from the crossover edges just passed to
                // setBWC.
                CenterFrequencies(centerF, CrossOverF, channels);
                for (int c = 0; c < 19; c++)
                {
                    // Every one of the 19 slots starts at the wideband compression threshold
                    // before the library writes its per-band values.
                    MPFC[c] = settings.WideBandCompressionThresshold;
                }
                CompressionThreshold_NL2(MPFC, verification, selection, settings.WideBandCompressionThresshold,
                    aidType, direction, mic, calcCh);

                // Age category: 0 for 15 years and older including Adult, 1 for every younger
                // bucket. The dateOfBirth argument is passed as 0.
                SetAdultChild(ConvertClientAgeToType(settings.Age), 0);
                SetExperience(ConvertHearingAidExperience(settings.HearingAidExperience));
                SetCompSpeed(ConvertCompressionSpeed(settings.CompressionSpeed));
                // Cast directly, so the numeric values of LanguageType must equal the library's
                // tonal-language codes.
                SetTonalLanguage((int)settings.LanguageType);
                SetGender(ConvertGender(settings.Gender));

                // Non-speech path: one library call fills all 19 REIG slots at level L.
                if (verification == 0)
                    RealEarInsertionGain_NL2(REIG, AC, BC, L, limiting, channels, direction, mic, ACother, noOfAids);
                else
                {
                    int i;
                    for (i = 0; i < 19; i++)
                    {
                        double freq = this.GetFrequencyByIndex19(i);
                        // freqRequired receives i (0 to 18), the position in the 19-point table,
                        // not a frequency in Hz, by way of centerF[1].
                        centerF[1] = i;

                        // targetType is REIG (0), bandWidth is the Speech flag (1), target is 0
                        // and RECDmeasType is 1. Each call returns one slot.
                        REIG[i] = GainAt_NL2(centerF[1], (int)TargetType.REIG, AC, BC, L, limiting, channels, direction, mic, ACother, noOfAids, verification, 0, aidType, tubing, vent, 1);
                    }
                }
                // Goes to any listeners attached to Trace; nothing is written without one.
                Trace.WriteLine("REIG is calculated for NAL-NL2");
            }
            int j;
            for (j = 0; j < 19; j++)
            {
                // 999 or more after the library call means no target at that frequency, and that
                // point is omitted, so indices in the result need not match table positions.
                if (REIG[j] < 999.0)
                    result.Add(new ThressholdPoint(this.GetFrequencyByIndex19(j), REIG[j]));
            }
            return result;
        }

        private IList<ThressholdPoint> GetREUR()
        {

            // Reads the library's REUR for the current age and head orientation with defValues 0.
            // All 19 values are mapped to the 19-point table without filtering, so 999-style
            // values are passed through.
            List<ThressholdPoint> result = new List<ThressholdPoint>();
            double[] REUR = new double[19];
            int defValue = 0;
            int dateOfBirth = this.ConvertDateOfBirth(settings.Age);
            int direction = ConvertAzimuthAngle(settings.HeadOrientation);
            int mic = 1;
            GetREURindiv(REUR, defValue, dateOfBirth, direction, mic);

            for (int i = 0; i < 19; i++)
                result.Add(new ThressholdPoint(this.GetFrequencyByIndex19(i), REUR[i]));

            return result;
        }

        private void SetREUR(IList<ThressholdPoint> values)
        {

            // Copies by position and ignores each point's Frequency, so values must come in 125 to
            // 8000 Hz order. A list with fewer than 19 points throws, and null throws
            // NullReferenceException.
            double[] REUR = new double[19];
            int defValues = 1;
            int dateOfBirth = this.ConvertDateOfBirth(settings.Age);
            int direction = ConvertAzimuthAngle(settings.HeadOrientation);
            int mic = 1;
            for (int i = 0; i < 19; i++)
                REUR[i] = values[i].Intensity;
            SetREURindiv(REUR, defValues, dateOfBirth, direction, mic);
        }

        private IList<ThressholdPoint> GetREAG(int inputLevel)
        {
            // Same sequence as GetREIG, with these differences: channels stays 1 for every signal,
            // CrossOverF is a fixed 18-slot buffer, no REUR is pushed, CenterFrequencies runs only
            // for Speech, and the compression selection is 1. The gain comes from
            // RealEarAidedGain_NL2, or for Speech from GainAt_NL2 with targetType REAG and target
            // 1.
            List<ThressholdPoint> result = new List<ThressholdPoint>();

            double[] REAG = new double[19];
            double[] AC = new double[9];
            double[] BC = new double[9];

            int[] calcCh = new int[19]; //len = 19

            int L = inputLevel;
            int direction = ConvertAzimuthAngle(settings.HeadOrientation);
            int mic = 1;

            int limiting = this.ConvertLimit(settings.Limit);
            // Never raised here, so crossover setup and gain use a single band even for Chirps.
            int channels = 1;

            double[] ACother = new double[9];
            int noOfAids = this.ConvertHearingAidNumber(settings.HearingAidNumber);

            double[] CrossOverF = new double[18];
            int[] FreqInCh = new int[19]; //len = 19

            int[] centerF = new int[19]; //len = 19

            double[] MPFC = new double[19];

            int verification = 0;
            if (settings.VerificationSignal == VerificationSignal.Speech)
                verification = 1;

            // Selection 1 for aided gain, against 0 in GetREIG.
            int selection = 1;
            int aidType = ConvertAidTypeEnum(settings.HearingAidType);
            int tubing = this.ConvertTubingEnum(this.settings.Tubing);
            int vent = this.ConvertVentoutEnum(this.settings.VentSize);

            int h;
            for (h = 0; h < 19; h++)
                calcCh[h] = 0;

            // After this call, AC slots without a point hold 999, which the guard below tests.
            InitializeArrays(AC, BC, ACother);

            //Errors no audiogram values
            if (AC[GetIndexByFrequency9(500.0)] == 999.0 || AC[GetIndexByFrequency9(1000.0)] == 999.0 || 
                AC[GetIndexByFrequency9(2000.0)] == 999.0 || AC[GetIndexByFrequency9(4000.0)] == 999.0)
            {
                // An empty list is also what SPLOG returns when it builds on this method, so both
                // targets share this failure mode.
                return result;
            }

            //Sets bcAudiogram to acAudigoram if not specified
            if (this.settings.UseBCValues)
                this.InitializeBCValues(AC, BC);

            lock (this)
            {
                // Always runs on requests from GetTargetCurve, which clears the flag first.
                // Crossover edges are computed for one channel.
                if (!this.initNALdone)
                {
                    CrossOverFrequencies_NL2(CrossOverF, channels, AC, BC, FreqInCh);
                    setBWC(channels, CrossOverF);
                    initNALdone = true;
                }
                if (verification == 1)
                    CenterFrequencies(centerF,CrossOverF,channels);
                for (int c = 0; c < 19; c++)
                {
                    MPFC[c] = settings.WideBandCompressionThresshold;
                }
                // Per-band thresholds start from the wideband value in all 19 MPFC slots, with
                // all-zero calcCh.
                CompressionThreshold_NL2(MPFC, verification, selection, settings.WideBandCompressionThresshold,
                aidType, direction, mic, calcCh);

                SetAdultChild(ConvertClientAgeToType(settings.Age), 0);
                SetExperience(ConvertHearingAidExperience(settings.HearingAidExperience));
                SetCompSpeed(ConvertCompressionSpeed(settings.CompressionSpeed));
                SetTonalLanguage((int)settings.LanguageType);
                SetGender(ConvertGender(settings.Gender));
                
                // Non-speech path: a single library call fills all 19 REAG slots at level L.
                if (verification == 0)
                    RealEarAidedGain_NL2(REAG, AC, BC, L, limiting, channels, direction, mic, ACother, noOfAids);
                else
                {
                    int i;
                    for (i = 0; i < 19; i++)
                    {
                        // Passes the table index i (0 to 18) directly as freqRequired. targetType
                        // is REAG (1), bandWidth is the Speech flag, target is 1 and RECDmeasType
                        // is 1.
                        REAG[i] = GainAt_NL2(i, (int)TargetType.REAG, AC, BC, L, limiting, channels,
                        direction, mic, ACother, noOfAids, verification, 1, aidType, tubing, vent, 1);
                    }
                }
                

                Trace.WriteLine("REAG calculated for NAL-NL2");
            }

            int k;
            for (k = 0; k < 19; k++)
            {
                // Slots at or above 999 are dropped, so the result may hold fewer than 19 points.
                if (REAG[k] < 999.0)
                    result.Add(new ThressholdPoint(this.GetFrequencyByIndex19(k), REAG[k]));
            }
            return result;
        }

        private IList<ThressholdPoint> GetMPO(CouplerType couplerType)
        {
            // MPO for the given coupler code cast from CouplerType (0 or 1), computed over 5
            // channels with the current limiting code.
            List<ThressholdPoint> result = new List<ThressholdPoint>();
            double[] MPO = new double[19];
            int type = (int)couplerType;
            double[] AC = new double[9];
            double[] BC = new double[9];
            int channels = 5;
            int limiting = this.ConvertLimit(settings.Limit);

            // Passes null for ACother, which InitializeArrays accepts for the 999 fill.
            this.InitializeArrays(AC, BC, null);

            getMPO_NL2(MPO, type, AC, BC, channels, limiting);

            // All 19 slots are returned without a 999 filter.
            for (int i = 0; i < 19; i++)
                result.Add(new ThressholdPoint(this.GetFrequencyByIndex19(i), MPO[i]));

            return result;
        }

        private IList<ThressholdPoint> GetTccCouplerGain(int inputLevel, TargetType targetType)
        {
            List<ThressholdPoint> result = new List<ThressholdPoint>();

            double[] Gain = new double[19];
            int limiting = this.ConvertLimit(settings.Limit);
            int direction = ConvertAzimuthAngle(settings.HeadOrientation);

            int noOfAids = this.ConvertHearingAidNumber(settings.HearingAidNumber);
            int aidType = ConvertAidTypeEnum(settings.HearingAidType);
            int tubing = this.ConvertTubingEnum(this.settings.Tubing);
            int vent = this.ConvertVentoutEnum(this.settings.VentSize);
            
            //For testing purpose
            for (int i = 0; i < 19; i++)
                result.Add(new ThressholdPoint(this.GetFrequencyByIndex19(i), Gain[i]));

            return result;
        }

        private IList<ThressholdPoint> GetREDD9()
        {
            // Reads the library's REDD with defValues 0 into nine slots. ACAudiogramInSPL and
            // UCLAudiogramInSPL add these offsets per frequency.
            List<ThressholdPoint> result = new List<ThressholdPoint>();

            double[] REDD = new double[9];
            int defValues = 0;
            GetREDDindiv9(REDD, defValues);

            for (int i = 0; i < 9; i++)
                result.Add(new ThressholdPoint(this.GetFrequencyByIndex9(i), REDD[i]));

            return result;
        }

        private IList<ThressholdPoint> GetREDD19()
        {
            List<ThressholdPoint> result = new List<ThressholdPoint>();

            double[] REDD = new double[19];
            int defValues = 1;
            GetREDDindiv9(REDD, defValues);

            for (int i = 0; i < 19; i++)
                result.Add(new ThressholdPoint(this.GetFrequencyByIndex19(i), REDD[i]));

            return result;
        }
        #endregion

        #region ConverterMethods
        /// <summary>
        /// Converts the EM5205 date of birth enum to NAL-NL2 date of birth integer representation
        /// </summary>
        private int ConvertDateOfBirth(Age age)
        {
            // Turns the age bucket into a birth date counted back from the current local time.
            // Ranged buckets use their upper end: Months_13_15 goes back 15 months, Months_22_24
            // two years, Adult 19 years, unknown values 3 years, and AgeIsSetToCurentDate gives
            // today. AddMonths and AddYears clamp the day to the target month's length, so a 31st
            // landing in a 30-day month becomes the 30th.
            DateTime birthDay;
            switch(age)
            {
                case Age.Month_1:
                    birthDay = DateTime.Now.AddMonths(-1);
                    break;
                case Age.Months_2:
                    birthDay = DateTime.Now.AddMonths(-2);
                    break;
                case Age.Months_3:
                    birthDay = DateTime.Now.AddMonths(-3);
                    break;
                case Age.Months_4:
                    birthDay = DateTime.Now.AddMonths(-4);
                    break;
                case Age.Months_5:
                    birthDay = DateTime.Now.AddMonths(-5);
                    break;
                case Age.Months_6:
                    birthDay = DateTime.Now.AddMonths(-6);
                    break;
                case Age.Months_7:
                    birthDay = DateTime.Now.AddMonths(-7);
                    break;
                case Age.Months_8:
                    birthDay = DateTime.Now.AddMonths(-8);
                    break;
                case Age.Months_9:
                    birthDay = DateTime.Now.AddMonths(-9);
                    break;
                case Age.Months_10:
                    birthDay = DateTime.Now.AddMonths(-10);
                    break;
                case Age.Months_11:
                    birthDay = DateTime.Now.AddMonths(-11);
                    break;
                case Age.Months_12:
                    birthDay = DateTime.Now.AddMonths(-12);
                    break;
                case Age.Months_13_15:
                    birthDay = DateTime.Now.AddMonths(-15);
                    break;
                case Age.Months_16_18:
                    birthDay = DateTime.Now.AddMonths(-18);
                    break;
                case Age.Months_19_21:
                    birthDay = DateTime.Now.AddMonths(-21);
                    break;
                case Age.Months_22_24:
                    birthDay = DateTime.Now.AddYears(-2);
                    break;
                case Age.Years_3:
                    birthDay = DateTime.Now.AddYears(-3);
                    break;
                case Age.Years_4:
                    birthDay = DateTime.Now.AddYears(-4);
                    break;
                case Age.Years_5:
                    birthDay = DateTime.Now.AddYears(-5);
                    break;
                case Age.Years_6:
                    birthDay = DateTime.Now.AddYears(-6);
                    break;
                case Age.Years_7:
                    birthDay = DateTime.Now.AddYears(-7);
                    break;
                case Age.Years_8:
                    birthDay = DateTime.Now.AddYears(-8);
                    break;
                case Age.Years_9:
                    birthDay = DateTime.Now.AddYears(-9);
                    break;
                case Age.Years_10:
                    birthDay = DateTime.Now.AddYears(-10);
                    break;
                case Age.Years_11:
                    birthDay = DateTime.Now.AddYears(-11);
                    break;
                case Age.Years_12:
                    birthDay = DateTime.Now.AddYears(-12);
                    break;
                case Age.Years_13:
                    birthDay = DateTime.Now.AddYears(-13);
                    break;
                case Age.Years_14:
                    birthDay = DateTime.Now.AddYears(-14);
                    break;
                case Age.Years_15:
                    birthDay = DateTime.Now.AddYears(-15);
                    break;
                case Age.Years_16:
                    birthDay = DateTime.Now.AddYears(-16);
                    break;
                case Age.Years_17:
                    birthDay = DateTime.Now.AddYears(-17);
                    break;
                case Age.Years_18:
                    birthDay = DateTime.Now.AddYears(-18);
                    break;
                case Age.Adult:
                    birthDay = DateTime.Now.AddYears(-19);
                    break;
                case Age.AgeIsSetToCurentDate:
                    birthDay = DateTime.Now;
                    break;
                default:
                    birthDay = DateTime.Now.AddYears(-3);
                    break;
            }

            // Packs the date as year*10000 + month*100 + day. For example, year Y, month 4, day 7
            // gives Y*10000 + 407, so the month and day each take two decimal digits.
            return birthDay.Year * 10000 + birthDay.Month * 100 + birthDay.Day;
        }

        /// <summary>
        /// Converts the EM5205 hearing aid type enum to NAL-NL2 aid type integer representation
        /// </summary>
        private int ConvertAidTypeEnum(HearingAidStyle type)
        {
            // InTheCanal, InTheEar and unknown styles all give 0, and both behind-the-ear coupler
            // styles give 3, so the library cannot tell those apart. GetFittingDepth is what
            // separates canal from in-the-ear.
            switch(type)
            {
                case HearingAidStyle.InTheCanal:
                    return 0;
                case HearingAidStyle.InTheEar:
                    return 0;
                case HearingAidStyle.Digital:
                    return 1;
                case HearingAidStyle.Analog:
                    return 2;
                case HearingAidStyle.BehindTheEarWithFlexibleCoupler:
                    return 3;
                case HearingAidStyle.BehindTheEarWithCoupler:
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts the EM5205 tubing enum to NAL-NL2 tubing integer representation
        /// </summary>
        private int ConvertTubingEnum(TubingNAL_NL2 tubing)
        {
            // Unknown tubing values give 0, the same as NONE.
            switch(tubing)
            {
                case TubingNAL_NL2.NONE:
                    return 0;
                case TubingNAL_NL2.TypicalTubing:
                    return 1;
                case TubingNAL_NL2.ThinTube:
                    return 2;
                case TubingNAL_NL2.ShortTubing:
                    return 3;
                case TubingNAL_NL2.ShortSlimTubing:
                    return 4;
                case TubingNAL_NL2.Tubing1mm:
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts the EM5205 ventilator enum to NAL-NL2 vent integer representation
        /// </summary>
        private int ConvertVentoutEnum(VentTypes ventout)
        {
            // Unknown vent values give 0, the same as OpenEar, while WithoutVent is 5.
            switch(ventout)
            {
                case VentTypes.OpenEar:
                    return 0;
                case VentTypes.ZeroDotOneOpenEar:
                    return 1;
                case VentTypes.ZeroDotTwoOpenEar:
                    return 2;
                case VentTypes.ZeroDotThreeOpenEar:
                    return 3;
                case VentTypes.ZeroDotFourOpenEar:
                    return 4;
                case VentTypes.WithoutVent:
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts the frequency index to the real value of NAL-NL2 frequency
        /// </summary>
        /// <param name="idx">Frequency index</param>
        /// <returns>Frequency value</returns>
        private double GetFrequencyByIndex9(int idx)
        {
            // Inverse of GetIndexByFrequency9 for indices 0 to 8. Any other index returns 250, the
            // same as index 0, so an out-of-range index cannot be told apart from the first slot.
            switch (idx)
            {
                case 0:
                    return 250.0;
                case 1:
                    return 500.0;
                case 2:
                    return 1000.0;
                case 3:
                    return 1500.0;
                case 4:
                    return 2000.0;
                case 5:
                    return 3000.0;
                case 6:
                    return 4000.0;
                case 7:
                    return 6000.0;
                case 8:
                    return 8000.0;
                default:
                    return 250.0;
            }
        }

        /// <summary>
        /// Converts the NAL-NL2 frequency to the frequency index
        /// </summary>
        /// <param name="freq">Frequency value</param>
        /// <returns>Frequency index</returns>
        private int GetIndexByFrequency9(double freq)
        {
            // Exact double equality: 1000.0 matches, but 999.9 or 1000.0001 give -1. Callers here
            // either pass table frequencies or check for -1 before indexing.
            if (freq == 250)
                return 0;
            if (freq == 500)
                return 1;
            if (freq == 1000)
                return 2;
            if (freq == 1500)
                return 3;
            if (freq == 2000)
                return 4;
            if (freq == 3000)
                return 5;
            if (freq == 4000)
                return 6;
            if (freq == 6000)
                return 7;
            if (freq == 8000)
                return 8;

            return -1;
        }

        /// <summary>
        /// Converts the frequency index to the real value of NAL-NL2 frequency
        /// </summary>
        /// <param name="idx">Frequency index</param>
        /// <returns>Frequency value</returns>
        private double GetFrequencyByIndex19(int idx)
        {
            // Labels the 19 library slots from 125 to 8000 Hz. Indices outside 0 to 18 return 125,
            // the same as index 0.
            switch (idx)
            {
                case 0:
                    return 125.0;
                case 1:
                    return 160.0;
                case 2:
                    return 200.0;
                case 3:
                    return 250.0;
                case 4:
                    return 315.0;
                case 5:
                    return 400.0;
                case 6:
                    return 500.0;
                case 7:
                    return 630.0;
                case 8:
                    return 800.0;
                case 9:
                    return 1000.0;
                case 10:
                    return 1250.0;
                case 11:
                    return 1600.0;
                case 12:
                    return 2000.0;
                case 13:
                    return 2500.0;
                case 14:
                    return 3150.0;
                case 15:
                    return 4000.0;
                case 16:
                    return 5000.0;
                case 17:
                    return 6300.0;
                case 18:
                    return 8000.0;
                default:
                    return 125.0;
            }
        }

        /// <summary>
        /// Converts the NAL-NL2 frequency to the frequency index
        /// </summary>
        /// <param name="freq">Frequency value</param>
        /// <returns>Frequency index</returns>
        private int GetIndexByFrequency19(double freq)
        {
            // Exact comparison against the 19-point table; a matching frequency gives its position
            // from 0 to 18.
            if (freq == 125)
                return 0;
            if (freq == 160)
                return 1;
            if (freq == 200)
                return 2;
            if (freq == 250)
                return 3;
            if (freq == 315)
                return 4;
            if (freq == 400)
                return 5;
            if (freq == 500)
                return 6;
            if (freq == 630)
                return 7;
            if (freq == 800)
                return 8;
            if (freq == 1000)
                return 9;
            if (freq == 1250)
                return 10;
            if (freq == 1600)
                return 11;
            if (freq == 2000)
                return 12;
            if (freq == 2500)
                return 13;
            if (freq == 3150)
                return 14;
            if (freq == 4000)
                return 15;
            if (freq == 5000)
                return 16;
            if (freq == 6300)
                return 17;
            if (freq == 8000)
                return 18;

            return 125;
        }

        /// <summary>
        /// Converts the EM5205 azimuth angle enum to the NAL-NL2 integer representation 
        /// </summary>
        private int ConvertAzimuthAngle(AzimuthAngle angle)
        {
            // Degrees_0 gives 0 and Degrees_45 gives 1 through ReferencePosition. Degrees_90 gives
            // the literal 2 because that enum has no third member. Unknown angles give 0.
            switch (angle)
            {
                case AzimuthAngle.Degrees_0:
                    return (int)ReferencePosition.UndisturbedFiels;
                case AzimuthAngle.Degrees_45:
                    return (int)ReferencePosition.HeadSurface;
                case AzimuthAngle.Degrees_90:
                    return 2;
                default:
                    return (int)ReferencePosition.UndisturbedFiels;
            }
        }

        /// <summary>
        /// Converts the EM5205 limit enum to the NAL-NL2 integer representation 
        /// </summary>
        private int ConvertLimit(LimitNAL_NL2 limit)
        {
            // The library codes run from 0 to 2, and unknown values fall back to 0, the same as
            // NormalDoNotExceedUCL.
            switch (limit)
            {
                case LimitNAL_NL2.NormalDoNotExceedUCL:
                    return 0;
                case LimitNAL_NL2.CaseCInexperiencedLimitCriticalBandLevels:
                    return 1;
                case LimitNAL_NL2.CaseDExperiencedCriticalBand:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts the EM5205 number of aids enum to the NAL-NL2 integer representation 
        /// </summary>
        private int ConvertHearingAidNumber(HearingAidNumbers hearingAidNumber)
        {
            // The result is passed as noOfAids: 0 for monaural or unknown, 1 for binaural.
            switch (hearingAidNumber)
            {
                case HearingAidNumbers.Monaural:
                    return 0;
                case HearingAidNumbers.Binaural:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts the EM5205 verification signal enum to the NAL-NL2 integer representation 
        /// </summary>
        private int ConvertVerificationSignal(VerificationSignal verificationSignal)
        {
            switch (verificationSignal)
            {
                case VerificationSignal.Chirps:
                    return 0;
                case VerificationSignal.Speech:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts the EM5205 gender enum to the NAL-NL2 integer representation 
        /// </summary>
        private int ConvertGender(Gender gender)
        {
            // NotSet and unknown values both give 0.
            switch (gender)
            {
                case Gender.NotSet:
                    return 0;
                case Gender.Male:
                    return 1;
                case Gender.Female:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts the EM5205 age enum value to the NAL-NL2 integer representation 
        /// </summary>
        private int ConvertClientAgeToType(Age age)
        {
            // Every bucket under 15 years, plus AgeIsSetToCurentDate and unknown values, gives 1.
            // So only Years_15 to Years_18 and Adult count as adult for SetAdultChild.
            switch(age)
            {
                case Age.Years_15:
                case Age.Years_16:
                case Age.Years_17:
                case Age.Years_18:
                case Age.Adult:
                    return 0;
                default:
                    return 1;
            }
        }


        /// <summary>
        /// Converts the EM5205 hearing aid experience enum to the NAL-NL2 integer representation 
        /// </summary>
        private int ConvertHearingAidExperience(HearingAidExperience hearingAidExperience)
        {
            // Unknown experience values are treated as a new user (0).
            switch(hearingAidExperience)
            {
                case HearingAidExperience.NewUser:
                    return 0;
                case HearingAidExperience.Experienced:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts the EM5205 compression speed enum to the NAL-NL2 integer representation 
        /// </summary>
        private int ConvertCompressionSpeed(CompressionSpeedNAL_NL2 compressionSpeed)
        {
            // Unknown speeds fall back to Fast (0).
            switch (compressionSpeed)
            {
                case CompressionSpeedNAL_NL2.Fast:
                    return 0;
                case CompressionSpeedNAL_NL2.Medium:
                    return 1;
                case CompressionSpeedNAL_NL2.Slow:
                    return 2;
                default:
                    return 0;
            }
        }

        private int GetEarPiece(RECDType recdtype)
        {
            // Decides the earpiece argument of GetRECDt_indiv9_NL2 from the coupler setting alone,
            // regardless of aid style.
            switch (recdtype)
            {
                case RECDType.Tone:
                case RECDType.Speech:
                    return 1;// closed piece (generic_sleeve . . .)
                case RECDType.Real:
                case RECDType.CompressionOn:
                default:
                    return 0;
            }
        }

        private int GetRECDType(RECDType recdtype)
        {
            // Supplies the coupler argument for both RECD queries, so Real and Speech share one
            // code and CompressionOn and Tone share the other.
            switch(recdtype)    
            {
                case RECDType.CompressionOn:
                case RECDType.Tone:
                    return 0; //GainAt_NL2 REIO
                case RECDType.Real:
                case RECDType.Speech:
                default:
                    return 1;//tcc adds rms to ls_tcc 
            }
        }
        
        private int GetFittingDepth(HearingAidStyle ha)
        {
            // Depth code for both RECD queries. Every style except InTheCanal and InTheEar gets 0.
            switch (ha)
            {
                case HearingAidStyle.InTheCanal:
                    return 1; //canal
                case HearingAidStyle.InTheEar:
                    return 2; //ite
                default:
                    return 0; // default; conchrecessdeep
            }
        }

        /// <summary>
        /// Initializes arrays required for NAL-NL2 method calculations.
        /// </summary>
        /// <param name="AC">Air conduction thresh-hold values array.</param>
        /// <param name="BC">Bone conduction thresh-hold values array.</param>
        /// <param name="ACother">Array of air conduction thresh-hold values.</param>
        private void InitializeArrays(double[] AC, double[] BC, double[] ACother)
        {
            // Resets all nine AC and BC slots, and ACother when given, to 999. Slots whose
            // frequency matches the 9-point table are then overwritten with the rounded intensity.
            // Other frequencies are dropped, a later duplicate frequency wins, and Convert.ToInt32
            // rounds half to even (42.5 gives 42, 43.5 gives 44).
            if (ACother != null)
                for (int i = 0; i < 9; i++)
                    ACother[i] = 999;

            for (int i = 0; i < 9; i++)
            {
                AC[i] = 999;
                BC[i] = 999;
            }

            // ACother is indexed here without its own null check, so a non-null opposite-ear list
            // requires a non-null ACother.
            IList<ThressholdPoint> otherAC = audiogramOpposite;
            if (otherAC != null)
            {
                for (int i = 0; i < otherAC.Count; i++)
                {
                    int idx = this.GetIndexByFrequency9(otherAC[i].Frequency);
                    if (idx != -1)
                        ACother[idx] = Convert.ToInt32(otherAC[i].Intensity);
                }
            }

            // Read through the property, which returns the stored list itself, so edits the caller
            // makes to that list show up here.
            IList<ThressholdPoint> points = ACAudiogram;
            if (points != null)
            {
                for (int i = 0; i < points.Count; i++)
                {
                    int idx = this.GetIndexByFrequency9(points[i].Frequency);
                    if (idx != -1)
                        AC[idx] = Convert.ToInt32(points[i].Intensity);
                }
            }

            points = BCAudiogram;
            if (points != null)
            {
                for (int i = 0; i < points.Count; i++)
                {
                    int idx = this.GetIndexByFrequency9(points[i].Frequency);
                    if (idx != -1)
                        BC[idx] = Convert.ToInt32(points[i].Intensity);
                }
            }

            // With UseBCValues off, any BC points just copied are replaced by AC, including the
            // 999 slots, so the two arrays are identical.
            if (!this.settings.UseBCValues)
            {
                for (int i = 0; i < 9; i++)
                    BC[i] = AC[i];
            }
        }

        /// <summary>
        /// Checks if BC array is empty.
        /// </summary>
        /// <param name="BC">Integer array.</param>
        /// <returns>True - if all values in the array are equal to 999, false - otherwise.</returns>
        private bool IsBCArrayEmpty(int[] BC)
        {
            for (int i = 0; i < 9; i++)
            {
                if (BC[i] != 999)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the index of the frequency in the array of frequencies
        /// </summary>
        /// <param name="points">Frequencies array</param>
        /// <param name="freq">Frequency value to find</param>
        /// <returns>Index of the frequency in the array frequencies</returns>
        private int GetIndexForFrequency(IList<ThressholdPoint> points, int freq)
        {
            // Linear scan that compares each point's double Frequency with an int, so a point at
            // 1500.5 never matches. Returns the first match or -1.
            for (int i = 0; i < points.Count; i++)
            {
                if (points[i].Frequency == freq)
                    return i;
            }
            return -1;
        }

        private int CalculateABGValue(double ABGa, double ABGb, int a, int b, int i)
        {
            // Linear interpolation between gap values at table indices a and b, evaluated at index
            // i and truncated toward zero by the int cast. With 10 at index 2 and 20 at index 4,
            // index 3 gives (10*1 + 20*1)/2 = 15. With 10 and 15 it gives 12.5, truncated to 12.
            // Requires a < b.
            return (int)((ABGa * (b - i) + ABGb * (i - a)) / (b - a));
        }

        private List<ThressholdPoint> GetSmoothedABG(List<ThressholdPoint> ABG)
        {
            // Each interior point becomes 0.25, 0.5 and 0.25 of its left neighbour, itself and its
            // right neighbour, all taken from the input list. The first and last points are copied
            // unchanged. Gaps 10, 20, 30, 10 become 10, 20, 22.5, 10. An empty list gives an empty
            // result.
            List<ThressholdPoint> result = new List<ThressholdPoint>();
            if (ABG.Count < 1)
                return result;

            result.Add(new ThressholdPoint(ABG[0].Frequency, ABG[0].Intensity));
            for (int i = 1; i < ABG.Count - 1; i++)
            {
                ThressholdPoint t = new ThressholdPoint();
                t.Frequency = ABG[i].Frequency;
                t.Intensity = 0.25 * ABG[i - 1].Intensity + 0.5 * ABG[i].Intensity + 0.25 * ABG[i + 1].Intensity;
                result.Add(t);
            }

            // Guards the single-point case, where the first point is already the last and must not
            // be added twice.
            if (ABG.Count > 1)
                result.Add(new ThressholdPoint(ABG[ABG.Count - 1].Frequency, ABG[ABG.Count - 1].Intensity));

            return result;
        }

        private void InitializeBCValues(double[] AC, double[] BC)
        {
            // Derives BC from the air-bone gap (AC minus BC), smoothed and interpolated across the
            // table. Without a BC audiogram, BC simply copies AC, a zero gap everywhere.
            if (BCAudiogram == null || BCAudiogram.Count <= 0)
            {
                for (int i = 0; i < 9; i++)
                    BC[i] = AC[i];

                return;
            }

            // Gaps exist only where both thresholds are present; they are built in ascending table
            // order.
            List<ThressholdPoint> ABG = new List<ThressholdPoint>();
            for (int i = 0; i < AC.Length; i++)
            {
                if (AC[i] != 999.0 && BC[i] != 999.0)
                    ABG.Add(new ThressholdPoint(this.GetFrequencyByIndex9(i), AC[i] - BC[i]));
            }

            // No frequency has both thresholds, so no gap is known and BC falls back to AC.
            if (ABG.Count <= 0)
            {
                for (int i = 0; i < 9; i++)
                    BC[i] = AC[i];

                return;
            }

            // With one known gap, it is truncated and applied at every frequency that has AC. For
            // example AC 50 with a 15 dB gap gives BC 35. Slots without AC keep their BC value.
            if (ABG.Count == 1)
            {
                for (int i = 0; i < AC.Length; i++)
                {
                    if (AC[i] != 999.0)
                        BC[i] = AC[i] - (int)ABG[0].Intensity;
                }

                return;
            }

            // Smoothed copy of the measured gaps, in the same ascending order, which the later
            // steps rely on.
            List<ThressholdPoint> prevABG = this.GetSmoothedABG(ABG);

            // AC frequencies below the lowest gap frequency take the BC value measured there. For
            // example, with gaps from 500 Hz up and AC at 250, BC at 250 becomes BC at 500.
            for (int i = 0; i < AC.Length; i++)
            {
                if (AC[i] != 999.0)
                {
                    if (this.GetFrequencyByIndex9(i) < prevABG[0].frequency)
                    {
                        int idx = this.GetIndexByFrequency9(prevABG[0].Frequency);
                        if (idx != -1)
                            BC[i] = BC[idx];
                    }
                }
            }

            // Mirror step for AC frequencies above the highest gap frequency, which take the BC
            // value at that highest frequency.
            for (int i = 0; i < AC.Length; i++)
            {
                if (AC[i] != 999.0)
                {
                    if (this.GetFrequencyByIndex9(i) > prevABG[prevABG.Count - 1].frequency)
                    {
                        int idx = this.GetIndexByFrequency9(prevABG[prevABG.Count - 1].Frequency);
                        if (idx != -1)
                            BC[i] = BC[idx];
                    }
                }
            }

            // Rebuilt from the extended BC, so the list now also covers the edge frequencies
            // filled above.
            ABG.Clear();
            for (int i = 0; i < AC.Length; i++)
            {
                if (AC[i] != 999.0 && BC[i] != 999.0)
                    ABG.Add(new ThressholdPoint(this.GetFrequencyByIndex9(i), AC[i] - BC[i]));
            }

            
            // Replaces measured gaps with their smoothed values. Both lists ascend by frequency,
            // so each search resumes from the last match instead of the start.
            int idxAC = 0;
            for (int i = 0; i < prevABG.Count; i++)
            {
                for (int j = idxAC; j < ABG.Count; j++)
                {
                    if (ABG[j].Frequency == prevABG[i].Frequency)
                    {
                        ABG[j] = new ThressholdPoint(ABG[j].Frequency, prevABG[i].Intensity);
                        idxAC = j;
                        break;
                    }
                }

            }
            // Reused to collect interpolated gaps for interior frequencies where AC exists but BC
            // does not, strictly between the first and last gap frequency.
            prevABG.Clear();
            for (int i = 1; i < AC.Length - 1; i++)
            {
                if (AC[i] != 999.0 && BC[i] == 999.0)
                {
                    if (this.GetFrequencyByIndex9(i) > ABG[0].frequency && this.GetFrequencyByIndex9(i) < ABG[ABG.Count - 1].frequency)
                    {
                        // The neighbouring gap points are found by frequency: n is the first gap
                        // point at or above this frequency, n - 1 the last one below it.
                        int n = 1;
                        while (ABG[n].Frequency < this.GetFrequencyByIndex9(i))
                            n++;
                        // a and b are table positions, so interpolation runs along the index, not
                        // along Hz. With a gap of 10 at 1000 Hz (index 2) and 20 at 2000 Hz (index
                        // 4), a missing 1500 Hz (index 3) gets 15.
                        int a = this.GetIndexByFrequency9(ABG[n - 1].Frequency);
                        int b = this.GetIndexByFrequency9(ABG[n].Frequency);

                        // Maps the position back through the table, which gives i itself.
                        int j = this.GetIndexByFrequency9(this.GetFrequencyByIndex9(i));
                        double ABGa = ABG[n - 1].Intensity;
                        double ABGb = ABG[n].Intensity;
                        int ABGi = this.CalculateABGValue(ABGa, ABGb, a, b, j);

                        prevABG.Add(new ThressholdPoint(this.GetFrequencyByIndex9(i), ABGi));
                    }
                }
            }

            // Final pass: BC is AC minus the truncated gap, taken from the smoothed gaps first and
            // the interpolated ones second. For example, a gap of 12.7 subtracts 12. A slot with
            // neither becomes 999, which includes slots where BC was measured but AC is missing.
            for (int i = 0; i < 9; i++)
            {
                bool found = false;
                foreach (ThressholdPoint p in ABG)
                {
                    if (p.Frequency == this.GetFrequencyByIndex9(i))
                    {
                        BC[i] = AC[i] - (int)p.Intensity;
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    foreach (ThressholdPoint p in prevABG)
                    {
                        if (p.Frequency == this.GetFrequencyByIndex9(i))
                        {
                            BC[i] = AC[i] - (int)p.Intensity;
                            found = true;
                            break;
                        }
                    }
                }

                if (!found)
                    BC[i] = 999;
            }
        }
        #endregion

        /// <summary>
        /// Checks if two audiograms are different
        /// </summary>
        /// <param name="audiogram1"></param>
        /// <param name="audiogram2"></param>
        /// <returns></returns>
        private bool IsAudiogramDifferent(IList<ThressholdPoint> audiogram1, IList<ThressholdPoint> audiogram2)
        {
            // Compares point by point in order, so the same points in a different order count as
            // different. Two nulls are equal, but null and an empty list differ. Both fields use
            // exact double comparison.
            if (audiogram1 == null && audiogram2 == null)
            {
                return false;
            }
            if (audiogram1 == null && audiogram2 != null)
            {
                return true;
            }
            if (audiogram2 == null && audiogram1 != null)
            {
                return true;
            }
            if (audiogram1.Count != audiogram2.Count)
            {
                return true;
            }
            for (int i = 0; i < audiogram1.Count; i++)
            {
                if (audiogram1[i].Frequency != audiogram2[i].Frequency)
                {
                    return true;
                }
                if (audiogram1[i].Intensity != audiogram2[i].Intensity)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Cast to int and passed as getMPO_NL2's type argument.
        /// </summary>
        private enum CouplerType
        {
            NoCoupler = 0,
            UseCoupler = 1
        }

        /// <summary>
        /// Provides the 0 and 1 codes that ConvertAzimuthAngle returns.
        /// </summary>
        private enum ReferencePosition
        {
            UndisturbedFiels = 0,
            HeadSurface = 1
        }

        private enum SpeechType
        {
            Speech = 0,
            Tone = 1
        }

        /// <summary>
        /// Cast to int for GainAt_NL2's targetType: 0 for REIG, 1 for REAG.
        /// </summary>
        private enum TargetType
        {
            REIG = 0,
            REAG = 1
        }

        #region IFittingPrescription Members
        #region Properties
        public FittingPrescriptionCommonSettings PrescriptionSetting
        {
            set
            {
                // Does not clear initNALdone; GetTargetCurve clears it on each request, so new
                // settings still reach the crossover setup.
                settings = (Settings_NAL_NL2)value;
            }
        }

        public FittingPrescriptionType FittingPrescriptionTypes
        {
            get
            {
                return FittingPrescriptionType.NAL_NL2;
            }
        }

        #region ShowUserSettings
        public bool UserSettingsAvailible
        {
            get
            {
                return true;
            }
        }

        public bool ShowUserSettings()
        {
            return true;
        }
        #endregion

        #region BC Audiogram
        /// <summary>
        /// Stores the caller's list reference itself. Replacing it with a list whose points differ
        /// clears initNALdone, but editing the stored list in place does not, because the list then
        /// compares equal to itself.
        /// </summary>
        public IList<ThressholdPoint> BCAudiogram
        {
            get
            {
                return bcAudiogram;
            }
            set
            {
                if (this.IsAudiogramDifferent(value, bcAudiogram))
                    this.initNALdone = false;
                bcAudiogram = value;
            }
        }
        #endregion

        #region AC Audiogram
        /// <summary>
        /// Same rule as BCAudiogram. This list also feeds the missing-threshold check at 500, 1000,
        /// 2000 and 4000 Hz in the gain methods.
        /// </summary>
        public IList<ThressholdPoint> ACAudiogram
        {
            get
            {
                return acAudiogram;
            }
            set
            {
                if (this.IsAudiogramDifferent(value, acAudiogram))
                    this.initNALdone = false;
                acAudiogram = value;
            }
        }
        #endregion

        #region UCL Audiogram
        /// <summary>
        /// Changing this list never clears initNALdone, because UCL values take no part in the
        /// crossover setup.
        /// </summary>
        public IList<ThressholdPoint> UCLAudiogram
        {
            get
            {
                return uclAudiogram;
            }
            set
            {
                uclAudiogram = value;
            }
        }
        #endregion

        #region RECDValues
        /// <summary>
        /// The getter queries the library each time using the current settings, not the last values
        /// set. The setter sends the points through SetRECD.
        /// </summary>
        public IList<ThressholdPoint> RECDValues
        {
            get
            {
                return this.GetRECD();
            }
            set
            {
                this.SetRECD(value);
                this.useCoupler = true;
            }
        }

        #endregion

        #region REUGValues
        public IList<ThressholdPoint> REUGValues
        {
            set { }
        }
        #endregion

        #region REURValues
        /// <summary>
        /// The getter reads 19 values fresh from the library. The setter needs at least 19 points
        /// in ascending frequency order, because SetREUR copies by position.
        /// </summary>
        public IList<ThressholdPoint> REURValues
        {
            get
            {
                IList<ThressholdPoint> result = this.GetREUR();

                return result;
            }
            set
            {
                SetREUR(value);
            }
        }
        #endregion

        #region TargetAvailible
        /// <summary>
        /// Only these three targets are available. Any other type makes GetTargetCurve return an
        /// empty list.
        /// </summary>
        public bool TargetAvailible(FittingPrescritionTestType testType)
        {
            if (testType == FittingPrescritionTestType.REIG ||
                testType == FittingPrescritionTestType.REAG ||
                testType == FittingPrescritionTestType.SPLOG)
                return true;
            return false;
        }
        #endregion

        public bool InputLevelChangable()
        {
            return true;
        }

        public int InputLevel
        {
            set { this.inputLevel = value; }
        }
        #endregion

        #region GetTargetCurve
        /// <summary>
        /// Clears initNALdone and stores the opposite-ear audiogram before dispatching. Every
        /// request therefore redoes the crossover setup and uses the opposite ear passed in this
        /// call, including null. Unlisted test types return an empty list.
        /// </summary>
        public IList<ThressholdPoint> GetTargetCurve(
            FittingPrescritionTestType testType, int inputLevel, IList<ThressholdPoint> audiogramOpposite)
        {
            this.initNALdone = false;

            this.audiogramOpposite = audiogramOpposite;
            if (testType == FittingPrescritionTestType.REIG)
                return this.GetREIG(inputLevel);
            if (testType == FittingPrescritionTestType.REAG)
                return this.GetREAG(inputLevel);
            // Built from REAG at the same level. For Speech, the input level is added to each
            // gain; otherwise the LTASS value at that frequency is added too. For example, a 20 dB
            // gain at 1000 Hz with input 65 gives 85 for Speech.
            if (testType == FittingPrescritionTestType.SPLOG)
            {
                IList<ThressholdPoint> result = new List<ThressholdPoint>();

                // An empty REAG, caused by missing core thresholds, yields an empty SPLOG as well.
                IList<ThressholdPoint> temp = this.GetREAG(inputLevel);
                if (this.settings.VerificationSignal == VerificationSignal.Speech)
                {
                    for (int i = 0; i < temp.Count; i++)
                        result.Add(new ThressholdPoint(temp[i].frequency, temp[i].intensity + inputLevel));
                }
                else
                {
                    for (int i = 0; i < temp.Count; i++)
                        result.Add(new ThressholdPoint(temp[i].frequency,
                            temp[i].intensity + inputLevel + LTASS.GetLTASSValue((int)temp[i].frequency)));
                }
                return result;
            }

            return new List<ThressholdPoint>();
        }
        #endregion

        /// <summary>
        /// Calculate predicted REDD and add this to the list from the estimation model.
        /// </summary>
        public IList<ThressholdPoint> PredictedRECDValues
        {
            get
            {
                // Uses the h variant of the RECD query with 0 as the measurement-type argument and
                // no earpiece argument, unlike RECDValues. Results are mapped to the 9-point
                // table.
                List<ThressholdPoint> result = new List<ThressholdPoint>();

                double[] RECD = new double[9];
                int defValues = 0;

                int dateOfBirth = this.ConvertDateOfBirth(settings.Age);

                int aidType = ConvertAidTypeEnum(settings.HearingAidType);
                int tubing = this.ConvertTubingEnum(this.settings.Tubing);
                int vent = this.ConvertVentoutEnum(settings.VentSize);

                GetRECDh_indiv9_NL2(RECD, defValues, dateOfBirth, aidType, tubing, vent,
                    this.GetRECDType(settings.CouplerType), this.GetFittingDepth(this.settings.HearingAidType));

                for (int i = 0; i < 9; i++)
                    result.Add(new ThressholdPoint(this.GetFrequencyByIndex9(i), RECD[i]));

                return result;
            }
        }

        /// <summary>
        /// Calculate user's real ear unaided gain.
        /// </summary>
        public IList<ThressholdPoint> PredictedREUGValues
        {
            get
            {
                // GetREURindiv9 with defValues 0 fills nine slots on the 9-point table, while
                // REURValues returns 19 points on the 19-point table.
                List<ThressholdPoint> result = new List<ThressholdPoint>();

                double[] REUR = new double[9];
                int defValues = 0;

                int dateOfBirth = this.ConvertDateOfBirth(settings.Age);

                int direction = this.ConvertAzimuthAngle(settings.HeadOrientation);
                int mic = 1;

                GetREURindiv9(REUR, defValues, dateOfBirth, direction, mic);
                for (int i = 0; i < 9; i++)
                    result.Add(new ThressholdPoint(this.GetFrequencyByIndex9(i), REUR[i]));

                return result;
            }
        }

        public IList<ThressholdPoint> ACAudiogramInSPL
        {
            get 
            {
                // Adds to each AC point the REDD value at the same frequency. Points off the
                // 9-point table or at non-integer frequencies are skipped. For example, 40 at 1000
                // Hz with REDD 10 gives 50.
                IList<ThressholdPoint> result = new List<ThressholdPoint>();

                // REDD is fetched from the library even when the AC list is null, in which case
                // the result is empty.
                IList<ThressholdPoint> predictedREDD = this.GetREDD9();
                if (this.acAudiogram != null)
                {
                    foreach (ThressholdPoint t in this.acAudiogram)
                    {
                        int idx = this.GetIndexForFrequency(predictedREDD, (int)t.Frequency);
                        if(idx != -1)
                            result.Add(new ThressholdPoint(t.frequency, t.Intensity + predictedREDD[idx].Intensity));
                    }
                }
                return result;
            }
        }

        public IList<ThressholdPoint> UCLAudiogramInSPL
        {
            get
            {
                // Same per-frequency REDD offset as ACAudiogramInSPL, applied to the UCL points. A
                // null UCL list gives an empty result.
                IList<ThressholdPoint> result = new List<ThressholdPoint>();

                IList<ThressholdPoint> predictedREDD = this.GetREDD9();
                if (this.uclAudiogram != null)
                {
                    foreach (ThressholdPoint t in this.uclAudiogram)
                    {
                        int idx = this.GetIndexForFrequency(predictedREDD, (int)t.Frequency);
                        if(idx != -1)
                            result.Add(new ThressholdPoint(t.frequency, t.Intensity + predictedREDD[idx].Intensity));
                    }
                }
                return result;
            }
        }

        public string ApplicationInstallPath
        {
            set { }
        }
        #endregion

        #region IVisualization Members

        public IList<ThressholdPoint> SpeechSpectrumAverage(bool unaplified)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IList<ThressholdPoint> SpeechSpectrumValleys(bool unaplified)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IList<ThressholdPoint> SpeechSpectrumPeaks(bool unaplified)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
