/*
 * Computes hearing-aid prescription targets by converting the current settings and audiograms into
 * calls to a native library through P/Invoke, then turning its fixed-size output arrays back into
 * frequency/intensity point lists. Callers assign PrescriptionSetting and the audiograms first.
 * GetTargetCurve then routes a test type to GetREIG or GetREAG. Those methods build 9-slot
 * threshold arrays with InitializeArrays, where 999 marks an absent frequency, and can rebuild
 * bone conduction from a smoothed air-bone gap. They run the library's channel setup, guarded by
 * initNALdone, and request 19-band gains inside a lock on the instance. The Convert helpers map
 * settings enums to the library's integer codes, and two tables map array slots to 9 audiometric
 * or 19 third-octave frequencies.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ZenveNo.FittingPrescription;
using System.Diagnostics;

namespace FittingPrescriptionNALNL1
{
    /// <summary>
    /// Every target and predicted-value member reads the settings field, so PrescriptionSetting
    /// must be assigned before any of them is used; otherwise settings is null and the first
    /// settings access throws.
    /// </summary>
    public class NALNL1Wrapper : IFittingPrescription
    {

        #region Enumerations

        /// <summary>
        /// Cast straight to the library's target argument in GetTccCouplerGain, so the numeric
        /// values 0 and 1 must stay as they are.
        /// </summary>
        enum TargetType
        {
            REIG = 0,
            REAG = 1
        }

        enum SpeechType
        {
            Speech = 0,
            Tone = 1
        }

        /// <summary>
        /// GetMPO casts this to int and passes it as getMPO's type, so the values must stay aligned
        /// with the library's 0/1 coupler codes.
        /// </summary>
        enum CouplerType
        {
            NoCoupler = 0,
            UseCoupler = 1
        }

        /// <summary>
        /// The values mirror the library's direction codes: 0 for the first reference position and
        /// 1 for the head surface.
        /// </summary>
        enum ReferencePosition
        {
            UndisturbedFiels = 0,
            HeadSurface = 1
        }

        #endregion

        #region Private fields
        /// <summary>
        /// Set to true after CrossOverFrequencies and setBWC have run. It is cleared by the AC and
        /// BC audiogram setters when their content changes, and by every GetTargetCurve call, so
        /// the setup runs again before each target computed through that entry point.
        /// </summary>
        private bool initNALdone = false;
        #endregion

        #region NAL-NL1 imported functions

        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int dllVersion(ref int major, ref int minor);
        /// <summary>
        /// Fills major and minor through the ref arguments; the integer the native call returns is
        /// kept in a local and not passed on.
        /// </summary>
        public void GetNALNL1DLLVersion(ref int major, ref int minor)
        {
            int res = dllVersion(ref major, ref minor);
        }

        /// <summary>
        /// GetREIG and GetREAG call this with one channel and the current AC/BC thresholds. The
        /// crossOver array it fills then feeds setBWC and, for narrow band, CenterFrequencies.
        /// </summary>
        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int CrossOverFrequencies(double[] cfArray, int channels, int[] AC, int[] BC, int[] freqInCh);

        /// <summary>
        /// Called right after CrossOverFrequencies inside the locked setup block, with the same
        /// channel count and the cross-over array that call produced.
        /// </summary>
        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int setBWC(int channels, double[] crossOver);

        /// <summary>
        /// GetRECD and PredictedRECDValues read the 9 outputs in the order of GetFrequencyByIndex9,
        /// so slot i is labelled with that table's i-th frequency.
        /// </summary>
        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int GetRECDindiv9(
        double[] RECD,            // array of 9 doubles (output)
	    int measType,   // 0:CLEAR or 1:OPEN or 2:TUBE or 3:DISPOSABLE or 4:CUSTOM
        int dateOfBirth,          // yyyymmdd e.g., 20000531  (20000531 -> 31st May 2000)
	    int aidType,          // 0:basic or 1:speech, 2:tone, 3:ffc
	    int tubing,           // 0:none, 1:120cm,     2:150cm, 3:180cm,    4:210cm,    5:240cm,   6:270cm 7:300cm
        int vent);              // holes in mold: 0:none, 1:3mm,2:4mm,3:6mm,4:8mm,5:closed

        /// <summary>
        /// Used only for broadband REIG, when the verification signal is not a pure tone. The 19
        /// outputs are labelled with GetFrequencyByIndex19 and values of 999 or more are dropped.
        /// </summary>
        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int RealEarInsertionGain(
            double[] REIR,       // array of 19 doubles (output)
        int[] AC,        // array of 9 ints, dB HL or dB eHL, 125 to 8000 Hz
        int[] BC,        // array of 9 ints, dB HL or dB eHL, 125 to 8000 Hz
        int L,           // integer: speech level in dB
	    int limiting,    // 0: no MPO limiting, 1:1avg MPO limiting, 2:2avg MPO limiting
        int channels,    // 19 or 4 or 2,
	    int direction,   // 0:Free-field, 1: Head surface
	    int mic,         // 0:Omni directional or 1:Directional Microphone
        int[] ACother,   // ipsilateral ear thresholds array of 9 ints, dB HL or dB eHL, 125 to 8000 Hz
           // [NULL] for single ear fitting or ipsilateral user thresholds for two ear fitting
        int noOfAids);   // Number of Hearing Aids: 0:One or 1:Two

        /// <summary>
        /// Used only for broadband REAG. GetREAG passes useLevel false and level 1, and reads 19
        /// outputs through the 19-band frequency table.
        /// </summary>
        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int RealEarAidedGain(
            double[] REAG,       // finally 18 freqs from 125 to 8000 Hz
        int[] AC,        // 125 to 8000 Hz
        int[] BC,        // 125 to 8000 Hz
        int L,
        int direction,   // 0:Free-field, 1: Head surface
        int mic,   // 0: Omni-directional microphone
	    int limiting,    // 0: no MPO limiting, 1:1avg MPO limiting, 2:2avg MPO limiting
        int channels,    // 19 or 4 or 2
        int[] ACother,   // ipsilateral ear thresholds [NULL] for single ear, or ipsilateral user thresholds for 2 ear
        int noOfAids,    // 0:one HA, 1:two HA
	bool useLevel,   // INPUT: true if level (in dB) is to be used, false for speech thresh
        int level);      // INPUT: level for gain

        // TccCouplerGain - Target cochlear compression curve (at coupler)

        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int TccCouplerGain(
            double[] TccCG,  // 18 + 1 = 19 doubles
        int[] AC,        // 125 to 8000 Hz
        int[] BC,        // 125 to 8000 Hz
        int L, // int type: level
        int direction,   // 0:Free-field, 1: Head surface
        int mic,   // 0: Omni-directional microphone
	    int limiting,    // 0: no MPO limiting, 1:1avg MPO limiting, 2:2avg MPO limiting
        int channels,    // 19 or 4 or 2
	    int target,      // 0:REIG or 1:REAG
        int aidType,     // 0:basic or 1:speech, 2:tone, 3:ffc
        int[] ACother,   // ipsilateral ear thresholds [NULL] for single ear, or ipsilateral user thresholds for 2 ear
        int noOfAids,    // 0:one HA, 1:two HA
	bool useLevel,   // INPUT: for L = 0 speech or 1 tone, for L > 0 level (in dB)
        int level,	     // INPUT: level for Gain, TCC or Speechogram
        int tubing,	     // 0:none, 1:120cm,     2:150cm, 3:180cm,    4:210cm,    5:240cm,   6:270cm 7:300cm
        int vent,	     // holes in mold: 0:none, 1:3mm,2:4mm,3:6mm,4:8mm,5:closed
        int RECDmeasType, // 0:CLEAR or 1:OPEN or 2:TUBE or 3:DISPOSABLE or 4:CUSTOM
        int[]lineType); // 0: Leave gain unchanged, 1: Shape at limiting input, 2: Use 55dB, 

        // Speech_o_Gram - Generation of Speech-o-Gram

        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int Speech_o_Gram(
            double[] Speech_rms,
            double[] Speech_max,
            double[] Speech_min,
            double[] Speech_thresh,
            int[] AC,
            int[] BC,
            double L,
            int direction,
            int mic,
            int[] ACother,  // ipsilateral ear thresholds [NULL] for single ear, or ipsilateral user thresholds for 2 ear
            int noOfAids    // 0:one HA, 1:two HA
        );

        // AidedThreshold - Predicted Aided Thresholds

        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int AidedThreshold(
            double[] AT, // output
            int[] AC,    // unaided ALB (HL) input
            int[] BC,    // unaided bone input
            double[] CT,	// input: reference CT supplied by client
            int dbOption,  // 0:HL, 1:SPL, 2:eHL
            int[] ACother, // ipsilateral ear thresholds, [NULL] for single fitting or ipsilateral user thresholds for 2 ear
            int noOfAids);   // 0:one aid, 1:two aids)

        // GetREURindiv9 - Get REURs calculated for given individual with 9 frequencies

        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int GetREURindiv9(
            double[] REUR,  // 9 frequencies  output
	    int defValues,  // 0:current values, 1: default values
        int dateOfBirth, // Birthday e.g., 20000531 (20000531 -> 31st May 2000)
        int direction,   // 0:Free-field, 1: Head surface
        int mic);  // 0: Omni-directional microphone

        /// <summary>
        /// Called by GetMPO with five channels; all 19 output values are returned without
        /// filtering.
        /// </summary>
        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int getMPO(
            double[] MPO, // output
            int type, // 0:noCoupler or 1:useCoupler
	        int[] AC, // unaided ALB (HL) input
		    int[] BC, // unaided bone input
		    int channels, // input:  19 or 4 or 2
            int limiting  // input:
            );
        /// <summary>
        /// SetREUR passes the nine values by slot position, together with age, direction and mic
        /// codes computed in the same way as in GetREUR.
        /// </summary>
        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int SetREURindiv9(
            double[] REUR,  // 9 frequencies  output
            int defValues,  // 0:current values, 1: default values
            int dateOfBirth, // Birthday e.g., 20000531 (20000531 -> 31st May 2000)
            int direction,   // 0:Free-field, 1: Head surface
            int mic);  // 0: Omni-directional microphone

        /// <summary>
        /// SetRECD passes a 9-slot array in which any frequency the caller did not supply is 0.0.
        /// </summary>
        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int SetRECDindiv9(
            double[] RECD);

        /// <summary>
        /// GetREDD9 calls this with defValues 0. GetREDD19 calls this same 9-frequency entry with
        /// defValues 1.
        /// </summary>
        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int GetREDDindiv9(
            double[] REDD,  // 9 frequencies  output
	    int defValues); // 0:current values, 1: default values

        /// <summary>
        /// The 18-frequency variant; no method in this class calls it.
        /// </summary>
        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int GetREDDindiv(
            double[] REDD,  // 18 frequencies  output
	    int defValues);		// 0:current values, 1: default values

        /// <summary>
        /// Both gain methods prefill CT with the wideband threshold from the settings before this
        /// call, and pass an all-false calcCh array of 19 entries.
        /// </summary>
        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int CompressionThreshold(
            double[] CT, 	// [OUTPUT] size of channels (up to 19)
            int bandWidth,	// 0 for Wide Band CT or 1 for Narrow Band CT 
            int selection,	// for Wide Band CT - unused, for Narrow Band either 0 for select all frequencies channels or 1 to select only the one frequency channels
            int WBCT,        // Wide Broad Compression Threshold. calcObliqueCog.m !!!
            int aidType,	// 0:Basic or 1:Speech or 2:Tone or 3:FFC
	        int direction,  // 0:Free-field, 1: Head surface
	        int mic,        // 0: Omni-directional microphone
            bool[] calcCh); // boolean array (default is NULL)
                            // size must be that of channels -- available only for wide band CT
                            // 1 for calculate the gain/limit or 0 to neglect

        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int GainAt(
            double[] Gain,		// [OUTPUT] on return this contains the gain calculated
                            // must have same size as "channels"
	        int level,		// [INPUT] value for level for which the gain is to be calculated
		    int channels,	// [INPUT] No. of channels (7 or 17)
            int bandWidth,    // [INPUT] of CT which can be 0 for Wide band or 1 for Narrow band
            int selection,    // [INPUT] if narrow band only - 0 for select all gain for 7 channels or 1 for only one
            int[] centreFreq, // [INPUT]  centre freq, size of channels.  If "selection" is 1 for narrowband
                            // the contents are ignored
            int[] AC,
            int[] BC,
		    int direction,	// 0:Free-field, 1: Head surface
		    int mic,			// 0: Omni-directional microphone
            int limiting,    //	0: no MPO limiting, 1:1avg MPO limiting, 2:2avg MPO limiting
            int target,      // 0 for REIG or 1 for REAG
            int aidType,     // 0:Basic or 1:Speech or 2:Tone or 3:FFC
            int[] ACother,   // [INPUT] ipsilateral ear thresholds array may be NULL
            int noOfAids,    // 0:one HA, 1:two HA
            int tubing,	     // 0:none, 1:120cm,     2:150cm, 3:180cm,    4:210cm,    5:240cm,   6:270cm 7:300cm
            int vent,	     // holes in mold: 0:none, 1:3mm,2:4mm,3:6mm,4:8mm,5:closed
            int RECDmeasType);// 0:CLEAR or 1:OPEN or 2:TUBE or 3:DISPOSABLE or 4:CUSTOM

        // This function gets the centre frequency to enable one channel to calculate
        // do not confuse with "centre frequency channels" which is the centre frequencies
        // of a compression channel (i.e. a compression channel's bandwidth)
        [DllImport("NALNL1v150.dll", CharSet = CharSet.Ansi)]
        static extern int CenterFrequencies(
            int[] centerF,	// [OUTPUT] centre freq
            double[] CFArray, 	// input:	an array of crossover frequencies corresponding to the number of channels
                                // including the default upper and lower boundary of 0.1kHz and 10kHz
	    int channels		// input: no of channels desired
            );
        #endregion

        #region IFittingPrescription implementation
        /// <summary>
        /// Asks the library for a predicted RECD with measurement type 1, using age, aid type,
        /// tubing and vent from the settings, and returns nine points. PredictedRECDValues makes
        /// the same call with type 0. This getter ignores any values stored through SetRECD on the
        /// managed side.
        /// </summary>
        private IList<ThressholdPoint> GetRECD()
        {
            IList<ThressholdPoint> result = new List<ThressholdPoint>();

            double[] recdValues = new double[9];
            int RECDmeasType = 1;
            // Age is sent as a yyyymmdd birth date computed relative to the current clock, so the
            // same category can yield a different integer on a different day.
            int dateOfBirth = ConvertDateOfBirth(settings.Age);
            int aidType = ConvertAidTypeEnum(settings.HearingAidType);
            int tubing = ConvertTubingEnum(settings.Tubing);
            int vent = ConvertVentoutEnum(settings.VentSize);

            GetRECDindiv9(recdValues, RECDmeasType, dateOfBirth, aidType, tubing, vent);

            for (int i = 0; i < 9; i++)
            {
                result.Add(new ThressholdPoint(GetFrequencyByIndex9(i), recdValues[i]));
            }
            return result;
        }

        /// <summary>
        /// Builds the 9-slot RECD array handed to the library. Slots with no matching input point
        /// stay 0.0. Points whose frequency is not one of the nine grid frequencies are skipped. A
        /// null list sends all zeros.
        /// </summary>
        private void SetRECD(IList<ThressholdPoint> points)
        {
            double[] recdValues = new double[9];
            int index;
            for (int i = 0; i < 9; i++)
            {
                recdValues[i] = 0.0;
            }

            if (points != null)
            {
                for (int i = 0; i < points.Count; i++)
                {
                    // Matching is by exact frequency, so for example 750 Hz gives -1 and that
                    // point is ignored.
                    index = GetIndexByFrequency9(points[i].Frequency);
                    if (index != -1)
                    {
                        // Convert.ToInt32 rounds half to even before the value is stored back as a
                        // double: 3.5 becomes 4 and 2.5 becomes 2. Fractional RECD values
                        // therefore reach the library as whole numbers.
                        recdValues[index] = Convert.ToInt32( points[i].Intensity);
                    }
                }
            }
            SetRECDindiv9(recdValues);
        }
        /// <summary>
        /// Computes the insertion-gain target. It loads thresholds, returns an empty list if a key
        /// frequency is missing, optionally rebuilds bone conduction, and rewrites the library's
        /// REUR. Under the lock it runs the one-time channel setup and the compression threshold,
        /// then gets 19-band gains either from RealEarInsertionGain (broadband) or by one GainAt
        /// call per band (pure tone). Entries of 999 or more are dropped.
        /// </summary>
        private IList<ThressholdPoint> GetREIG(int inputLevel)
        {
            IList<ThressholdPoint> result = new List<ThressholdPoint>();
            
            double[] out19 = new double[19];
            double[] out19Gain = new double[19];
            int[] AC = new int[9];
            int[] BC = new int[9];
            int L = inputLevel;
            int limiting = ConvertLimit(settings.Limit);
            // One channel is used for CrossOverFrequencies, setBWC, CenterFrequencies and both
            // gain calls in this method.
            int channels = 1;
            int direction = ConvertAzimuthAngle(settings.HeadOrientation);
            // The mic code 1 is passed in every library call made by this class.
            int mic = 1;
            // Filled by InitializeArrays from the opposite-ear audiogram that GetTargetCurve
            // stores; slots with no value stay 999.
            int[] ACother = new int[9];
            int noOfAids = ConvertHearingAidNumber(settings.HearingAidNumber);
            double[] crossOverFreq = new double[4];
            int[] freqInChk = new int[19];
            int[] centerFreq = new int[19];
            bool[] calcCh = new bool[19];
            int bandWidth = 0;

            // A pure-tone verification signal selects narrow band (1). That choice switches both
            // the compression-threshold call and the gain path to the per-band GainAt loop.
            if (settings.VerificationSignal == VerificationSignal.Pure_tone)
            {
                bandWidth = 1;
            }

            // GetREAG passes selection 1 instead; here 0 is passed to both CompressionThreshold
            // and GainAt.
            int selection = 0;
            double[] CT = new double[19];
            int aidType = ConvertAidTypeEnum(settings.HearingAidType);
            int tubing = ConvertTubingEnum(settings.Tubing);
            int vent = ConvertVentoutEnum(settings.VentSize);

            for (int j = 0; j < 19; j++)
                calcCh[j] = false;

            InitializeArrays(AC, BC, ACother);
            // If any of the 500, 1000, 2000 or 4000 Hz air thresholds is absent, an empty list is
            // returned before any library call. For example, an audiogram measured only up to 3000
            // Hz leaves the 4000 Hz slot at 999 and yields no target.
            if (AC[GetIndexByFrequency9(500.0)] == 999 || AC[GetIndexByFrequency9(1000.0)] == 999 ||
                AC[GetIndexByFrequency9(2000.0)] == 999 || AC[GetIndexByFrequency9(4000)] == 999)
            {
                return result;
            }
            // When UseBCValues is false, InitializeArrays has already copied AC into BC. When it
            // is true, the measured bone values are replaced by values derived from the smoothed
            // air-bone gap.
            if (settings.UseBCValues)
            {
                InitializeBCValues(AC, BC);
            }
            // Reads the library's current individual REUR for this age and head orientation, then
            // writes the same nine values back through SetREUR, which passes defValues 1. This
            // happens before the gain calls.
            IList<ThressholdPoint> reur = GetREUR();
            SetREUR(reur);

            // Locks on this instance so that the initNALdone check-and-set, the channel setup and
            // the gain calls of one computation do not interleave with another thread using the
            // same object.
            lock (this)
            {
                // The setup runs only while initNALdone is false. It is cleared by GetTargetCurve
                // and by audiogram changes, so a direct caller that skips those would reuse the
                // earlier setup.
                if (!initNALdone)
                {
                    CrossOverFrequencies(crossOverFreq, channels, AC, BC, freqInChk);
                    setBWC(channels, crossOverFreq);
                    initNALdone = true;
                }
                if (bandWidth == 1)
                {
                    CenterFrequencies(centerFreq, crossOverFreq, channels);
                }
                // CT is declared as an output of CompressionThreshold, yet every slot is first set
                // to the wideband threshold from the settings, so any slot the library leaves
                // untouched still holds that value.
                for (int i = 0; i < 19; i++)
                {
                    CT[i] = settings.WideBandCompressionThresshold;
                }
                CompressionThreshold(CT, bandWidth, selection, settings.WideBandCompressionThresshold, aidType, direction, mic, calcCh);

                if (bandWidth == 0)
                {
                    RealEarInsertionGain(out19, AC, BC, L, limiting, channels, direction, mic, ACother, noOfAids);
                }
                else
                {
                    // Narrow-band path: each pass writes the band number i into centerFreq[1],
                    // calls GainAt with target 0 and RECD measurement type 0, and stores slot 1 of
                    // the result as the gain for band i.
                    for (int i = 0; i < 19; i++)
                    {
                        centerFreq[1] = i;
                        GainAt(out19Gain, L, channels, bandWidth, selection, centerFreq, AC, BC, direction, mic, limiting, 0, aidType, ACother, noOfAids, tubing, vent, 0);

                        out19[i] = out19Gain[1];
                    }
                }
                Trace.WriteLine("REIG is calculated for NAL-NL1");
            }

            // Values of 999 or more are left out, so the list can hold fewer than 19 points. Each
            // kept value is labelled with its 19-band frequency, for example index 9 gives 1000
            // Hz.
            for (int i = 0; i < 19; i++)
            {
                if (out19[i] < 999)
                {
                    result.Add(new ThressholdPoint(GetFrequencyByIndex19(i), out19[i]));
                }
            }
            

            return result;
        }

        /// <summary>
        /// Reads the library's REUR with defValues 0 for the age and head orientation in the
        /// settings. The nine values are labelled with the 9-frequency table from 250 to 8000 Hz.
        /// </summary>
        private IList<ThressholdPoint> GetREUR()
        {
            IList<ThressholdPoint> result = new List<ThressholdPoint>();
            double[] REUR = new double[9];
            int defValues = 0;
            int dateOfBirth = ConvertDateOfBirth(settings.Age);
            int direction = ConvertAzimuthAngle(settings.HeadOrientation);
            int mic = 1;
            
            GetREURindiv9(REUR, defValues, dateOfBirth, direction, mic);

            for (int i = 0; i < 9; i++)
            {
                result.Add(new ThressholdPoint(GetFrequencyByIndex9(i), REUR[i]));
            }
            
            return result;
        }
        /// <summary>
        /// Copies the first nine intensities by position, not by frequency, so the list must hold
        /// at least nine points in GetFrequencyByIndex9 order. A shorter list throws on the index,
        /// and a null list throws as well.
        /// </summary>
        private void SetREUR(IList<ThressholdPoint> values)
        {
            double[] REUR = new double[9];
            int defValues = 1;
            int dateOfBirth = ConvertDateOfBirth(settings.Age);
            int direction = ConvertAzimuthAngle(settings.HeadOrientation);
            int mic = 1;

            for (int i = 0; i < 9; i++)
            {
                REUR[i] = values[i].Intensity;
            }
            SetREURindiv9(REUR, defValues, dateOfBirth, direction, mic);
        }

        /// <summary>
        /// Computes the aided-gain target with the same steps as GetREIG. The differences are: no
        /// REUR round-trip, selection 1, target code 1 for GainAt, and RealEarAidedGain on the
        /// broadband path.
        /// </summary>
        private IList<ThressholdPoint> GetREAG(int inputLevel)
        {
            IList<ThressholdPoint> result = new List<ThressholdPoint>();
            double[] out19 = new double[19];
            double[] out19Gain = new double[19];
            int[] AC = new int[9];
            int[] BC = new int[9];
            int[] centerFreq = new int[19];
            int L = inputLevel;
            int direction = ConvertAzimuthAngle(settings.HeadOrientation);
            int mic = 1;
            int limiting = ConvertLimit(settings.Limit);
            int channels = 1;
            int[] ACother = new int[9];
            int noOfAids = ConvertHearingAidNumber(settings.HearingAidNumber);
            // useLevel false together with level 1 is what RealEarAidedGain receives on the
            // broadband path.
            bool useLevel = false;
            int level = 1;
            // This buffer receives the cross-over frequencies from CrossOverFrequencies and is
            // then passed to setBWC and CenterFrequencies.
            double[] crossOverFreq = new double[18];
            int[] freqInChk = new int[19];
            double[] CT = new double[19];
            bool[] cal = new bool[19];

            int bandWidth = 0;
            
            if (settings.VerificationSignal == VerificationSignal.Pure_tone)
            {
                bandWidth = 1;
            }
           
            int selection = 1;
            int aidType = ConvertAidTypeEnum(settings.HearingAidType);
            int tubing = ConvertTubingEnum(settings.Tubing);
            int vent = ConvertVentoutEnum(settings.VentSize);

            for (int j = 0; j < 19; j++)
                cal[j] = false;

            // Shares the 999 defaults and the 500/1000/2000/4000 Hz completeness rule with
            // GetREIG; a missing key frequency returns an empty list.
            InitializeArrays(AC, BC, ACother);
            if (AC[GetIndexByFrequency9(500.0)] == 999 || AC[GetIndexByFrequency9(1000.0)] == 999 ||
                AC[GetIndexByFrequency9(2000.0)] == 999 || AC[GetIndexByFrequency9(4000)] == 999)
            {
                return result;
            }
            if (settings.UseBCValues)
            {
                InitializeBCValues(AC, BC);
            }
            // The same instance lock and setup flag as in GetREIG, so the setup done by one method
            // counts for the other until initNALdone is cleared.
            lock (this)
            {
                if (!initNALdone)
                {
                    CrossOverFrequencies(crossOverFreq, channels, AC, BC, freqInChk);
                    setBWC(channels, crossOverFreq);
                    initNALdone = true;
                }
                if (bandWidth == 1)
                {
                    CenterFrequencies(centerFreq, crossOverFreq, channels);
                }
                for (int i = 0; i < 19; i++)
                {
                    CT[i] = settings.WideBandCompressionThresshold;
                }
                CompressionThreshold(CT, bandWidth, selection, settings.WideBandCompressionThresshold, aidType, direction, mic, cal);

                if (bandWidth == 0)
                {
                    RealEarAidedGain(out19, AC, BC, L, direction, mic, limiting, channels, ACother, noOfAids, useLevel, level);
                }
                else
                {
                    for (int i = 0; i < 19; i++)
                    {
                        // Target code 1 is passed here, whereas GetREIG's loop passes 0. The band
                        // number again goes into centerFreq[1] and the gain is read from slot 1.
                        centerFreq[1] = i;
                        GainAt(out19Gain, L, channels, bandWidth, selection, centerFreq, AC, BC, direction, mic, limiting, 1,  aidType, ACother, noOfAids, tubing, vent, 0);
                        out19[i] = out19Gain[1];
                    }
                }
                Trace.WriteLine("REAG calculated for NAL-NL1");
            }

            // The same 999 filter as in GetREIG, so missing bands are omitted rather than returned
            // as placeholders.
            for (int i = 0; i < 19; i++)
            {
                if (out19[i] < 999)
                {
                    result.Add(new ThressholdPoint(GetFrequencyByIndex19(i), out19[i]));
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the library's maximum output for five channels and the coupler choice. Unlike
        /// the gain methods it does not check for missing thresholds, takes no lock and does no
        /// channel setup. All 19 values are returned unfiltered.
        /// </summary>
        private IList<ThressholdPoint> GetMPO(CouplerType couplerType)
        {
            IList<ThressholdPoint> result = new List<ThressholdPoint>();
            double[] out19 = new double[19];
            int type = ((int)couplerType);// 0:noCoupler or 1:useCoupler
            int[] AC = new int[9];
            int[] BC = new int[9];
            int channels = 5;
            int limiting= ConvertLimit(settings.Limit);
            

            // null is passed for the opposite-ear array, so only AC and BC are filled here.
            InitializeArrays(AC, BC, null);

            getMPO(out19, type, AC, BC, channels, limiting);

            for (int i = 0; i < 19; i++)
            {
                result.Add(new ThressholdPoint(GetFrequencyByIndex19(i), out19[i]));
            }
            return result;
        }

        /// <summary>
        /// Returns the library's coupler-gain curve for five channels. It passes the target type as
        /// 0 or 1, useLevel false, level 0, RECD measurement type 0 and a zeroed 19-entry lineType
        /// array. All 19 outputs are returned without the 999 filter.
        /// </summary>
        private IList<ThressholdPoint> GetTccCouplerGain(int inputLevel, TargetType targetType)
        {
            IList<ThressholdPoint> result = new List<ThressholdPoint>();
            double[] out19 = new double[19];
            int[] AC = new int[9];
            int[] BC = new int[9];
            int L = inputLevel; // int type: level
            int direction = ConvertAzimuthAngle(settings.HeadOrientation);
            int mic = 1;
            int limiting = ConvertLimit(settings.Limit);
            int channels = 5;
            int target = (int)targetType;      // 0:REIG or 1:REAG
            int aidType = ConvertAidTypeEnum(settings.HearingAidType);
            int[] ACother = new int[9];
            int noOfAids = ConvertHearingAidNumber(settings.HearingAidNumber);
            bool useLevel = false;
            int level = 0;
            int tubing = ConvertTubingEnum(settings.Tubing);
            int vent = ConvertVentoutEnum(settings.VentSize);
            int RECDmeasType = 0;
            int[] lineType = new int[19];

            // The AC, BC and opposite-ear arrays come from the same 999-default loading as the
            // gain methods, but there is no completeness check before the library call.
            InitializeArrays(AC, BC, ACother);

            TccCouplerGain(out19, AC, BC, L, // int type: level
                direction, mic, limiting,
                channels, target, aidType, ACother, noOfAids, useLevel, level, tubing, vent, RECDmeasType, lineType);

            for (int i = 0; i < 19; i++)
            {
                result.Add(new ThressholdPoint(GetFrequencyByIndex19(i), out19[i]));
            }
            return result;
        }

        /// <summary>
        /// Reads the library's current REDD values with defValues 0. ACAudiogramInSPL and
        /// UCLAudiogramInSPL use them as per-frequency offsets from HL to SPL.
        /// </summary>
        private IList<ThressholdPoint> GetREDD9()
        {
            IList<ThressholdPoint> result = new List<ThressholdPoint>();
            double[] out9 = new double[9];
            int defValues = 0;
            GetREDDindiv9(out9, defValues);
            for (int i = 0; i < 9; i++)
            {
                result.Add(new ThressholdPoint(GetFrequencyByIndex9(i), out9[i]));
            }
            return result;
        }

        /// <summary>
        /// Passes defValues 1 and a 19-slot buffer to the 9-frequency entry point, then labels all
        /// 19 slots with the 19-band table.
        /// </summary>
        private IList<ThressholdPoint> GetREDD19()
        {
            IList<ThressholdPoint> result = new List<ThressholdPoint>();
            double[] out19 = new double[19];
            int defValues = 1;
            GetREDDindiv9(out19, defValues);
            for (int i = 0; i < 19; i++)
            {
                result.Add(new ThressholdPoint(GetFrequencyByIndex19(i), out19[i]));
            }
            return result;
        }
        #endregion
        
        #region Convert settings
        /// <summary>
        /// Turns the age category into a yyyymmdd birth date relative to today, the format the
        /// library expects. Example: Months_22_24 on 15 March of year Y gives (Y-2)*10000 + 3*100 + 15.
        /// Adult maps to 19 years; AgeIsSetToCurentDate gives today's date; unknown values default to 3 years.
        /// </summary>
        private int ConvertDateOfBirth(Age age)
        {
            DateTime birthDate;
            switch (age)
            {
                case Age.Month_1:
                    // AddMonths clamps to the end of the target month, so a day 31 minus one month
                    // lands on the last day of a shorter month. The encoded birth date still forms
                    // a valid yyyymmdd value.
                    birthDate = DateTime.Now.AddMonths(-1);
                    break;
                case Age.Months_2:
                    birthDate = DateTime.Now.AddMonths(-2);
                    break;
                case Age.Months_3:
                    birthDate = DateTime.Now.AddMonths(-3);
                    break;
                case Age.Months_4:
                    birthDate = DateTime.Now.AddMonths(-4);
                    break;
                case Age.Months_5:
                    birthDate = DateTime.Now.AddMonths(-5);
                    break;
                case Age.Months_6:
                    birthDate = DateTime.Now.AddMonths(-6);
                    break;
                case Age.Months_7:
                    birthDate = DateTime.Now.AddMonths(-7);
                    break;
                case Age.Months_8:
                    birthDate = DateTime.Now.AddMonths(-8);
                    break;
                case Age.Months_9:
                    birthDate = DateTime.Now.AddMonths(-9);
                    break;
                case Age.Months_10:
                    birthDate = DateTime.Now.AddMonths(-10);
                    break;
                case Age.Months_11:
                    birthDate = DateTime.Now.AddMonths(-11);
                    break;
                case Age.Months_12:
                    birthDate = DateTime.Now.AddMonths(-12);
                    break;
                // Each ranged category uses a single month count. 13_15 uses its lower bound of 13
                // months; 16_18, 19_21 and 22_24 use their upper bounds of 18, 21 and 24 months.
                case Age.Months_13_15:
                    birthDate = DateTime.Now.AddMonths(-13);
                    break;
                case Age.Months_16_18:
                    birthDate = DateTime.Now.AddMonths(-18);
                    break;
                case Age.Months_19_21:
                    birthDate = DateTime.Now.AddMonths(-21);
                    break;
                case Age.Months_22_24:
                    birthDate = DateTime.Now.AddYears(-2);
                    break;
                case Age.Years_3:
                    birthDate = DateTime.Now.AddYears(-3);
                    break;
                case Age.Years_4:
                    birthDate = DateTime.Now.AddYears(-4);
                    break;
                case Age.Years_5:
                    birthDate = DateTime.Now.AddYears(-5);
                    break;
                case Age.Years_6:
                    birthDate = DateTime.Now.AddYears(-6);
                    break;
                case Age.Years_7:
                    birthDate = DateTime.Now.AddYears(-7);
                    break;
                case Age.Years_8:
                    birthDate = DateTime.Now.AddYears(-8);
                    break;
                case Age.Years_9:
                    birthDate = DateTime.Now.AddYears(-9);
                    break;
                case Age.Years_10:
                    birthDate = DateTime.Now.AddYears(-10);
                    break;
                case Age.Years_11:
                    birthDate = DateTime.Now.AddYears(-11);
                    break;
                case Age.Years_12:
                    birthDate = DateTime.Now.AddYears(-12);
                    break;
                case Age.Years_13:
                    birthDate = DateTime.Now.AddYears(-13);
                    break;
                case Age.Years_14:
                    birthDate = DateTime.Now.AddYears(-14);
                    break;
                case Age.Years_15:
                    birthDate = DateTime.Now.AddYears(-15);
                    break;
                case Age.Years_16:
                    birthDate = DateTime.Now.AddYears(-16);
                    break;
                case Age.Years_17:
                    birthDate = DateTime.Now.AddYears(-17);
                    break;
                case Age.Years_18:
                    birthDate = DateTime.Now.AddYears(-18);
                    break;
                case Age.Adult:
                    birthDate = DateTime.Now.AddYears(-19);
                    break;
                case Age.AgeIsSetToCurentDate:
                    birthDate = DateTime.Now;
                    break;
                default:
                    birthDate = DateTime.Now.AddYears(-3);
                    break;
            }

            // Packs the date as year*10000 + month*100 + day, using the local clock from
            // DateTime.Now.
            int result = ((birthDate.Year * 10000) +
                           (birthDate.Month * 100) +
                           birthDate.Day);
            return result;
        }

        /// <summary>
        /// Maps the aid style to the library's aid-type code. RIC_MicroBTE, RITE_MicroRITE and any
        /// unlisted style give 0; Power gives 1; Superpower gives 2; BTE and FFC both give 3.
        /// </summary>
        private int ConvertAidTypeEnum(HearingAidStyle type)
        {
            switch (type)
            {
                case HearingAidStyle.RIC_MicroBTE:
                    return 0;
                case HearingAidStyle.RITE_MicroRITE:
                    return 0;
                case HearingAidStyle.Power:
                    return 1;
                case HearingAidStyle.Superpower:
                    return 2;
                case HearingAidStyle.BTE:
                    return 3;
                case HearingAidStyle.FFC:
                    return 3;
                default:
                    return 0;
            }

        }

        /// <summary>
        /// The tubing codes rise by one for each length step, from T_120 as 1 to T_300 as 7. NONE
        /// and any unlisted value give 0.
        /// </summary>
        private int ConvertTubingEnum(TubingNAL_NL1 tubing)
        {
            switch (tubing)
            {
                case TubingNAL_NL1.NONE:
                    return 0;
                case TubingNAL_NL1.T_120:
                    return 1;
                case TubingNAL_NL1.T_150:
                    return 2;
                case TubingNAL_NL1.T_180:
                    return 3;
                case TubingNAL_NL1.T_210:
                    return 4;
                case TubingNAL_NL1.T_240:
                    return 5;
                case TubingNAL_NL1.T_270:
                    return 6;
                case TubingNAL_NL1.T_300:
                    return 7;
                default:
                    return 0;
            }

        }

        /// <summary>
        /// Maps the vent to the library's vent code; Closed maps to 0 and OPEN to 5.
        /// </summary>
        private int ConvertVentoutEnum(VentTypes ventout)
        {
            // Unlisted vent values fall to 0, the same code as Closed.
            switch (ventout)
            {
                case VentTypes.Closed:
                    return 0;
                case VentTypes.MM3:
                    return 1;
                case VentTypes.V_4mm:
                    return 2;
                case VentTypes.V_6mm:
                    return 3;
                case VentTypes.V_8mm:
                    return 4;
                case VentTypes.OPEN:
                    return 5;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Index 0 through 8 maps to 250, 500, 1000, 1500, 2000, 3000, 4000, 6000 and 8000 Hz. Any
        /// other index returns 250, the same as index 0, so an out-of-range index goes unnoticed.
        /// </summary>
        private double GetFrequencyByIndex9(int idx)
        {
            switch (idx)
            {
                case 0:
                    return 250.0;
                case 1:
                    return 500;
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
            }
            return 250.0;
        }

        /// <summary>
        /// The inverse of GetFrequencyByIndex9, using exact double equality. 1000.0 gives 2, while
        /// 999.9 or any off-grid frequency gives -1, which every caller here checks or relies on.
        /// </summary>
        private int GetIndexByFrequency9(double freq)
        {
            if (freq == 250.0)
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
        /// Third-octave table from 125 Hz at index 0 to 8000 Hz at index 18. An index outside 0 to
        /// 18 returns 125, the same as index 0.
        /// </summary>
        private double GetFrequencyByIndex19(int idx)
        {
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
            }
            return 125.0;
        }

        /// <summary>
        /// Unlike GetIndexByFrequency9, an unmatched frequency returns 125 rather than -1. A caller
        /// must therefore check that the result lies within 0 to 18 instead of testing for -1.
        /// </summary>
        private int GetIndexByFrequency19(double freq)
        {
            if (freq == 125.0)
                return 0;
            if (freq == 160.0)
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
        /// 0 degrees gives 0, 45 gives 1, 90 gives 2; any other value gives 0. The result is passed
        /// as the direction argument of every gain, REUR and compression call.
        /// </summary>
        private int ConvertAzimuthAngle(AzimuthAngle angle)
        {
            switch (angle)
            {
                case AzimuthAngle.Degrees_0:
                    return 0;
                case AzimuthAngle.Degrees_45:
                    return 1;
                case AzimuthAngle.Degrees_90:
                    return 2;
            }
            return 0;
        }

        /// <summary>
        /// Off gives 0, lm1avg gives 1, lm2avg gives 2; any other value gives 0, the same as Off.
        /// </summary>
        private int ConvertLimit(LimitNAL_NL1 limit)
        {
            switch (limit)
            {
                case LimitNAL_NL1.Off:
                    return 0;
                case LimitNAL_NL1.lm1avg:
                    return 1;
                case LimitNAL_NL1.lm2avg:
                    return 2;
            }
            return 0;
        }

        /// <summary>
        /// Monaural gives 0 and Binaural gives 1, the library's noOfAids codes; any other value
        /// gives 0.
        /// </summary>
        private int ConvertHearingAidNumber(HearingAidNumbers hearingAidNumber)
        {
            switch (hearingAidNumber)
            {
                case HearingAidNumbers.Monaural:
                    return 0;
                case HearingAidNumbers.Binaural:
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Resets all nine AC and BC slots, and the opposite-ear slots when that array is given, to
        /// 999. It then overlays points from the stored audiograms whose frequency is on the
        /// 9-point grid, rounding each intensity with Convert.ToInt32. Off-grid points are dropped
        /// and their slots stay 999.
        /// </summary>
        private void InitializeArrays(Int32[] AC, Int32[] BC, Int32[] ACother)
        {
    
            int sIndex;
            for (int i = 0; i < 9; i++)
            {
                if (ACother != null)
                {
                    ACother[i] = 999;
                }
                AC[i] = 999;
                BC[i] = 999;
            }
            // The opposite-ear audiogram is the one last passed to GetTargetCurve; it is not set
            // through any property.
            if (audiogramOpposite != null)
            {
                for (int i = 0; i < audiogramOpposite.Count; i++)
                {
                    sIndex = GetIndexByFrequency9(audiogramOpposite[i].Frequency);
                    if (sIndex != -1)
                    {
                        ACother[sIndex] = System.Convert.ToInt32(audiogramOpposite[i].Intensity);
                    }
                }
            }

            if (ACAudiogram != null)
            {
                for (int i = 0; i < ACAudiogram.Count; i++)
                {
                    sIndex = GetIndexByFrequency9(ACAudiogram[i].Frequency);
                    if (sIndex != -1)
                    {
                        AC[sIndex] = System.Convert.ToInt32(ACAudiogram[i].Intensity);
                    }
                }
            }

            if (BCAudiogram != null)
            {
                for (int i = 0; i < BCAudiogram.Count; i++)
                {
                    sIndex = GetIndexByFrequency9(BCAudiogram[i].Frequency);
                    if (sIndex != -1)
                    {
                        BC[sIndex] = System.Convert.ToInt32(BCAudiogram[i].Intensity);
                    }
                }
            }
            // This copy runs after the bone audiogram has been loaded, so when UseBCValues is
            // false any measured bone values are overwritten by the air values, including the 999
            // placeholders.
            if (!settings.UseBCValues)
            {
                for (int i = 0; i < 9; i++)
                {
                    BC[i] = AC[i];
                }
            }

        }

        /// <summary>
        /// Returns true only when all nine slots are 999, meaning no bone threshold landed on the
        /// grid.
        /// </summary>
        private bool IsBCArrayEmpty(int[] BC)
        {
            for (int i = 0; i < 9; i++)
            {
                if (BC[i] != 999)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns the position of the first point whose frequency equals freq exactly, or -1.
        /// Because freq is an int, a point at a fractional frequency can never match.
        /// </summary>
        private int GetIndexForFrequency(IList<ThressholdPoint> points, int freq)
        {
            for (int i = 0; i < points.Count; i++)
            {
                if (points[i].Frequency == freq)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Interpolates linearly by slot index between gap ABGa at slot a and ABGb at slot b, then
        /// truncates toward zero. Example: ABGa 20 at a=2, ABGb 27.5 at b=4, i=3 gives (20*1 +
        /// 27.5*1)/2 = 23.75, returned as 23. Callers pass a &lt; i &lt; b, so b - a is never zero.
        /// </summary>
        private int CalculateABGValue(double ABGa, double ABGb, int a, int b, int i)
        {
            double res = ((ABGa * (b - i) + ABGb * (i - a)) / (b -a));
            return (int)((ABGa * (b - i) + ABGb * (i - a)) / (b - a));        
        }

        /// <summary>
        /// Applies a 0.25/0.5/0.25 weighted average to each interior point and keeps both end
        /// points unchanged. Example: gaps 20, 30, 30 become 20, 27.5, 30. An empty list gives an
        /// empty list, one point gives that point, and two points come back unchanged.
        /// </summary>
        private List<ThressholdPoint> GetSmoothedABG(List<ThressholdPoint> ABG)
        {
            List<ThressholdPoint> smoothedABG = new List<ThressholdPoint>();
            if (ABG.Count < 1)
            {
                return smoothedABG;      
            }
            smoothedABG.Add(new ThressholdPoint(ABG[0].Frequency, ABG[0].Intensity));

            // Each interior point reads its neighbours from the unsmoothed input, so one smoothed
            // value never feeds into the next.
            for (int j = 1; j < ABG.Count - 1; j++)
            {
                ThressholdPoint sABG = new ThressholdPoint();
                sABG.Frequency = ABG[j].Frequency;
                sABG.Intensity = 0.25 * ABG[j - 1].Intensity + 0.50 * ABG[j].Intensity + 0.25 * ABG[j + 1].Intensity;
                smoothedABG.Add(sABG);
            }
            
            if (ABG.Count > 1)
            {
                smoothedABG.Add(new ThressholdPoint(ABG[ABG.Count - 1].Frequency, ABG[ABG.Count - 1].Intensity));
            }
            return smoothedABG;

        }

        /// <summary>
        /// Rebuilds BC from the air-bone gap (AC minus BC) at slots where both thresholds exist. It
        /// smooths those gaps, carries the end bone values outward, interpolates gaps for interior
        /// slots that have air but no bone values, and sets BC = AC - gap. Example: AC 40/50/60 and
        /// BC 20/20/30 at 1000/2000/4000 Hz give gaps 20/30/30, which smooth to 20/27.5/30, so BC
        /// at 2000 becomes 50 - 27 = 23.
        /// </summary>
        private void InitializeBCValues(int[] AC, int[] BC)
        {
            int i, j;
            // With no bone audiogram, bone conduction equals air conduction, the same result
            // InitializeArrays gives when UseBCValues is false.
            if (BCAudiogram == null || BCAudiogram.Count <= 0)
            {
                for (i = 0; i < 9; i++)
                {
                    BC[i] = AC[i];
                }
                return;
            }
            List<ThressholdPoint> rawABG = new List<ThressholdPoint>();
            for (i = 0; i < AC.Length; i++)
            {
                if (AC[i] != 999 && BC[i] != 999)
                {
                    rawABG.Add(new ThressholdPoint(GetFrequencyByIndex9(i), AC[i] - BC[i]));
                }
            }
            if (rawABG.Count <= 0)
            {
                for (i = 0; i < 9; i++)
                {
                    BC[i] = AC[i];
                }
                return;
            }
            // A single measured gap is applied to every slot that has an air value. Example: a gap
            // of 15 with AC 50 at 4000 Hz gives BC 35 there.
            if (rawABG.Count == 1)
            {
                for (i = 0; i < AC.Length; i++)
                {
                    if (AC[i] != 999)
                    {
                        BC[i] = AC[i] - (int)rawABG[0].Intensity;
                    }
                }
                return;
            }
            List<ThressholdPoint> smoothedABG = GetSmoothedABG(rawABG);
            for (i = 0; i < AC.Length; i++)
            {
                if (AC[i] != 999)
                {
                    // For air-only slots below the lowest gap frequency, the measured bone value
                    // at that lowest frequency is copied directly, not AC minus a gap, so the bone
                    // curve stays flat there.
                    if (GetFrequencyByIndex9(i) < smoothedABG[0].frequency)
                    {
                        // extrapolate in lower direction
                        int bcIdx = GetIndexByFrequency9(smoothedABG[0].Frequency);
                        if (bcIdx != -1)
                        {
                            BC[i] = BC[bcIdx];
                        }
                    }
                }
            }
            for (i = 0; i < AC.Length; i++)
            {
                if (AC[i] != 999)
                {
                    // The same flat carry-over upward from the highest gap frequency, again
                    // copying the raw bone value.
                    if (GetFrequencyByIndex9(i) > smoothedABG[smoothedABG.Count - 1].frequency)
                    {
                        // extrapolate in upper direction
                        int bcIdx = GetIndexByFrequency9(smoothedABG[smoothedABG.Count - 1].Frequency);
                        if (bcIdx != -1)
                        {
                            BC[i] = BC[bcIdx];
                        }
                    }
                }
            }

            // Gaps are recomputed after extrapolation, so extrapolated slots now hold AC minus the
            // copied bone value alongside the original measured gaps.
            rawABG.Clear();

            for (i = 0; i < AC.Length; i++)
            {
                if (AC[i] != 999 && BC[i] != 999)
                {
                    rawABG.Add(new ThressholdPoint(GetFrequencyByIndex9(i), AC[i] - BC[i]));
                }
            }

            // Replaces each recomputed gap at an originally measured frequency with its smoothed
            // value. Both lists are in ascending slot order, so each search resumes from the last
            // match instead of from the start.
            int smooID = 0;
            for (i = 0; i < smoothedABG.Count; i++)
            {
                for (j = smooID; j < rawABG.Count; j++)
                {
                    if (rawABG[j].Frequency == smoothedABG[i].Frequency)
                    {
                        rawABG[j] = new ThressholdPoint(rawABG[j].Frequency, smoothedABG[i].Intensity);
                        smooID = j;
                        break;
                    }
                }
            }
            
            smoothedABG.Clear();
            // smoothedABG is reused to hold interpolated gaps. Only slots 1 to 7 qualify, and only
            // when they have an air value, no bone value, and a frequency strictly between the
            // lowest and highest gap frequencies.
            for (i = 1; i < AC.Length - 1; i++)
            {
                if (AC[i] != 999 && 
                    BC[i] == 999 && 
                    GetFrequencyByIndex9(i) > rawABG[0].frequency && 
                    GetFrequencyByIndex9(i) < rawABG[rawABG.Count - 1].frequency)
                {
                    // find abg value by interpolation between the last gap point below this
                    // frequency and the first one above it
                    int upper = 1;
                    // The slot lies strictly above rawABG[0] and strictly below the last entry, so
                    // starting at 1 this loop stops within the list, with upper - 1 and upper
                    // bracketing the slot.
                    while (rawABG[upper].Frequency < GetFrequencyByIndex9(i))
                    {
                        upper++;
                    }
                    int leftABG = GetIndexByFrequency9(rawABG[upper - 1].Frequency);
                    int rightABG = GetIndexByFrequency9(rawABG[upper].Frequency);
                    int iidx = GetIndexByFrequency9(GetFrequencyByIndex9(i));
                    double abg_low = rawABG[upper - 1].Intensity;
                    double abg_upper = rawABG[upper].Intensity;
                    // Interpolation uses slot positions, not hertz. For example, 1500 Hz at slot 3
                    // between 1000 Hz (slot 2) and 2000 Hz (slot 4) is weighted as the exact
                    // midpoint.
                    int valABG = CalculateABGValue(abg_low, abg_upper, leftABG, rightABG, iidx);
                    smoothedABG.Add(new ThressholdPoint(GetFrequencyByIndex9(i), valABG));
                }
            }

            // The final BC is AC minus the gap, taken first from the recomputed gaps and then from
            // the interpolated ones. Any slot with neither, including one that had bone but no air
            // value, ends as 999. The cast truncates, so a gap of 27.5 subtracts 27.
            for (int cutoff = 0; cutoff < 9; cutoff++)
            {
                bool found = false;
                foreach (ThressholdPoint point in rawABG)
                {
                    if (point.Frequency == GetFrequencyByIndex9(cutoff))
                    {
                        BC[cutoff] = AC[cutoff] - (int)point.Intensity;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    foreach (ThressholdPoint point in smoothedABG)
                    {
                        if (point.Frequency == GetFrequencyByIndex9(cutoff))
                        {
                            BC[cutoff] = AC[cutoff] - (int)point.Intensity;
                            found = true;
                            break;
                        }
                    }
                }
                if (!found)
                {
                    BC[cutoff] = 999;
                }
            }
        }

        /// <summary>
        /// Two nulls count as equal, and exactly one null counts as different. Otherwise the lists
        /// are compared by count and then point by point in order with exact equality, so the same
        /// points in a different order count as different.
        /// </summary>
        private bool IsAudiogramDifferent(IList<ThressholdPoint> audiogram1, IList<ThressholdPoint> audiogram2)
        {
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
        #endregion
        #region IFittingPrescription
        /// <summary>
        /// Assigned only through the PrescriptionSetting cast and read by every computation; it
        /// stays null until that setter runs.
        /// </summary>
        Settings_NAL_NL1 settings;

        IList<ThressholdPoint> acAudiogram;
        IList<ThressholdPoint> bcAudiogram;
        IList<ThressholdPoint> uclAudiogram;

        /// <summary>
        /// Replaced on every GetTargetCurve call and read by InitializeArrays for the opposite-ear
        /// thresholds.
        /// </summary>
        IList<ThressholdPoint> audiogramOpposite;

        /// <summary>
        /// Written by the InputLevel setter; GetTargetCurve takes its own inputLevel parameter,
        /// which shadows this field.
        /// </summary>
        int inputLevel;
        /// <summary>
        /// Set to true by the RECDValues setter.
        /// </summary>
        bool useCoupler = false;

        /// <summary>
        /// Uses a direct cast, so assigning a settings object of another type throws
        /// InvalidCastException, and assigning null leaves settings null.
        /// </summary>
        public ZenveNo.FittingPrescription.FittingPrescriptionCommonSettings PrescriptionSetting
        {
            set { settings = (Settings_NAL_NL1) value; }
        }
        public ZenveNo.FittingPrescription.FittingPrescriptionType FittingPrescriptionTypes
        {
            get { return FittingPrescriptionType.NAL_NL1; }
        }
        public bool UserSettingsAvailible
        {
            get { return true; }
        }
        public bool ShowUserSettings()
        {
            return true;
        }

        public IList<ZenveNo.FittingPrescription.ThressholdPoint> BCAudiogram
        {
            get
            {
                return bcAudiogram;
            }
            // Clears initNALdone only when the new list differs in content, so assigning an equal
            // list keeps the existing channel setup.
            set
            {
                if (IsAudiogramDifferent(value, bcAudiogram))
                {
                    initNALdone = false;
                }
                bcAudiogram = value;
            }
        }
        public IList<ZenveNo.FittingPrescription.ThressholdPoint> ACAudiogram
        {
            get
            {
                return acAudiogram;
            }
            set
            {
                if (IsAudiogramDifferent(value, acAudiogram))
                {
                    initNALdone = false;
                }
                acAudiogram = value;
            }
        }
        public IList<ZenveNo.FittingPrescription.ThressholdPoint> UCLAudiogram
        {
            get
            {
                return uclAudiogram;
            }
            // Stored without clearing initNALdone; it is read only by UCLAudiogramInSPL and not by
            // the gain setup.
            set
            {
                uclAudiogram = value;
            }
        }
        public IList<ZenveNo.FittingPrescription.ThressholdPoint> RECDValues
        {
            // Returns a fresh library prediction (measurement type 1) on each read, not the values
            // last assigned.
            get
            {
                return GetRECD();  
            }
            set
            {
                // The setter sends the points to the library through SetRECD, which zero-fills
                // missing grid frequencies.
                SetRECD(value);
                useCoupler = true;

            }
        }
        public IList<ZenveNo.FittingPrescription.ThressholdPoint> REUGValues
        {
            // Assigned values are discarded.
            set { }
        }
        public IList<ZenveNo.FittingPrescription.ThressholdPoint> REURValues
        {
            get
            {
                return GetREUR();
            }
            // Passes the list to SetREUR, which takes the first nine intensities by position.
            set
            {
                SetREUR(value);
            }
        }


        /// <summary>
        /// True only for REIG, REAG and REIG_SSL_65, the three types GetTargetCurve handles; every
        /// other type gives an empty list there.
        /// </summary>
        public bool TargetAvailible(ZenveNo.FittingPrescription.FittingPrescritionTestType testType)
        {
            if (testType == FittingPrescritionTestType.REIG ||
                testType == FittingPrescritionTestType.REAG ||
                testType == FittingPrescritionTestType.REIG_SSL_65)
            {
                return true;
            }
            return false;
        }
        public bool InputLevelChangable()
        {          
            return true;
        }

        public int InputLevel
        {
            set { inputLevel = value; }
        }

        /// <summary>
        /// Clears initNALdone on every call, so the channel setup runs again, and stores the
        /// opposite-ear audiogram before routing. REIG_SSL_65 takes the GetREAG gains and adds the
        /// input level, plus the LTASS value for non-pure-tone signals. Example: a gain of 20 at
        /// 1000 Hz with input 65 gives 85 for a pure tone. Unhandled types return an empty list.
        /// </summary>
        public IList<ZenveNo.FittingPrescription.ThressholdPoint> GetTargetCurve(ZenveNo.FittingPrescription.FittingPrescritionTestType testType, int inputLevel, IList<ZenveNo.FittingPrescription.ThressholdPoint> audiogramOpposite)
        {
            this.initNALdone = false;
            this.audiogramOpposite = audiogramOpposite;
            if (testType == FittingPrescritionTestType.REIG)
            {
                return GetREIG(inputLevel);
            }
            else if (testType == FittingPrescritionTestType.REAG)
            {
                return GetREAG(inputLevel);
            }
            else if (testType == FittingPrescritionTestType.REIG_SSL_65)
            {
                IList<ThressholdPoint> result = new List<ThressholdPoint>();
                // Despite the variable name, these points come from GetREAG, and they already
                // exclude bands whose value was 999 or more.
                IList<ThressholdPoint> resultREIG = GetREAG(inputLevel);
                if (settings.VerificationSignal == VerificationSignal.Pure_tone)
                {
                    for (int i = 0; i < resultREIG.Count; i++)
                    {
                        result.Add(new ThressholdPoint(resultREIG[i].frequency, resultREIG[i].intensity + inputLevel));
                    }
                    return result;
                }
                else
                {
                    for (int i = 0; i < resultREIG.Count; i++)
                    {
                        // The frequency is cast to int before the LTASS lookup, so 6300.0 is
                        // looked up as 6300.
                        result.Add(new ThressholdPoint(resultREIG[i].frequency, resultREIG[i].intensity + inputLevel + LTASS.GetLTASSValue((int)resultREIG[i].frequency)));
                    }
                    return result;
                }
            }

            

            return new List<ThressholdPoint>();
        }
        /// <summary>
        /// Identical to GetRECD except that measurement type 0 is sent instead of 1.
        /// </summary>
        public IList<ZenveNo.FittingPrescription.ThressholdPoint> PredictedRECDValues
        {
            get
            {
                IList<ThressholdPoint> result = new List<ThressholdPoint>();

                double[] recdValues = new double[9];
                int RECDmeasType = 0;
                int dateOfBirth = ConvertDateOfBirth(settings.Age);
                int aidType = ConvertAidTypeEnum(settings.HearingAidType);
                int tubing = ConvertTubingEnum(settings.Tubing);
                int vent = ConvertVentoutEnum(settings.VentSize);

                GetRECDindiv9(recdValues, RECDmeasType, dateOfBirth, aidType, tubing, vent);

                for (int i = 0; i < 9; i++)
                {
                    result.Add(new ThressholdPoint(GetFrequencyByIndex9(i), recdValues[i]));
                }
                return result;
            }
        }
        /// <summary>
        /// Returns the library's REUR values for the current age and head orientation (defValues
        /// 0), the same call GetREUR makes.
        /// </summary>
        public IList<ZenveNo.FittingPrescription.ThressholdPoint> PredictedREUGValues
        {
            get
            {
                IList<ThressholdPoint> result = new List<ThressholdPoint>();
                double[] REUR = new double[9];
                int defValues = 0;
                int dateOfBirth = ConvertDateOfBirth(settings.Age);
                int direction = ConvertAzimuthAngle(settings.HeadOrientation);
                int mic = 1;

                GetREURindiv9(REUR, defValues, dateOfBirth, direction, mic);

                for (int i = 0; i < 9; i++)
                {
                    result.Add(new ThressholdPoint(GetFrequencyByIndex9(i), REUR[i]));
                }

                return result;
            }
        }
        /// <summary>
        /// Converts each air threshold to SPL by adding the REDD value at the same frequency.
        /// Example: 40 dB at 1000 Hz plus that REDD. Points whose int-cast frequency is not on the
        /// 9-point REDD grid are left out, and a null audiogram gives an empty list.
        /// </summary>
        public IList<ZenveNo.FittingPrescription.ThressholdPoint> ACAudiogramInSPL
        {
            get {
                IList<ThressholdPoint> result = new List<ThressholdPoint>();
                IList<ThressholdPoint> riredd = GetREDD9();
                if (acAudiogram != null)
                {
                    int indx;
                    foreach (ThressholdPoint point in acAudiogram)
                    {
                        indx = GetIndexForFrequency(riredd, (int)point.Frequency);
                        if (indx != -1)
                        {
                            result.Add(new ThressholdPoint(point.frequency, point.Intensity + riredd[indx].Intensity));
                        }
                    }
                }
                return result; 
            }
        }

        /// <summary>
        /// The same conversion as ACAudiogramInSPL applied to the UCL audiogram, using the current
        /// REDD values and the same frequency matching.
        /// </summary>
        public IList<ZenveNo.FittingPrescription.ThressholdPoint> UCLAudiogramInSPL
        {
            get
            {
                IList<ThressholdPoint> result = new List<ThressholdPoint>();
                IList<ThressholdPoint> riredd = GetREDD9();
                if (uclAudiogram != null)
                {
                    int indx;
                    foreach (ThressholdPoint point in uclAudiogram)
                    {
                        indx = GetIndexForFrequency(riredd, (int)point.Frequency);
                        if (indx != -1)
                        {
                            result.Add(new ThressholdPoint(point.frequency, point.Intensity + riredd[indx].Intensity));
                        }
                    }
                }
                return result; 
            }         
        }
        public string ApplicationInstallPath
        {
            // Assigned values are discarded.
            set { }
        }

        /// <summary>
        /// Always throws; the same holds for SpeechSpectrumValleys and SpeechSpectrumPeaks below.
        /// </summary>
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
