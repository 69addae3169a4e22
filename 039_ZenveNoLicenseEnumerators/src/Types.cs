/*
 * Assigns one integer code to every licensable item, grouped into five bands by value: measure
 * types from 0 to 12287 (0x2FFF), program types from 12288 (0x3000) to 24575 (0x5FFF), platform
 * types from 24576 (0x6000) to 36863 (0x8FFF), function types from 36864 (0x9000) to 40959
 * (0x9FFF), and application types from 65536 upward. Within the measure, program and function
 * bands, each group has a FirstType equal to its first member and a LastType one past its last
 * member. Because of this, a value v belongs to a group when FirstType <= v < LastType. Many names
 * share a value, so this enum is a set of integer codes rather than a list of distinct names.
 */
namespace ZenveNo.License.Enumerators
{
	/// <summary>
	/// Enumerators for masks define in License 1000. The masks are described in LicenseMasks.h
	/// </summary>
	public enum Types
	{
		// Amask[0] Measure Types LSB through MSB
		#region measureTypeEclipseEPxx
		// Bit 0 - 3
		measureTypeFirst							= 0,
		/// <summary>
		/// FirstType aliases the group's first member, so membership and offset tests can be
		/// written without naming that member. For example, measureTypeEclipseEPxxABR30 is 2: it
		/// passes 0 &lt;= 2 &lt; 10, and its offset in the group is 2 - 0 = 2.
		/// </summary>
		measureTypeEclipseEPxxFirstType				= 0,
		/// <summary>
		/// Four names carry 0 here: measureTypeFirst, FirstType, ECochG, and measureTypeAny below.
		/// Enum.GetName or ToString on 0 returns one of these names without saying which. A switch
		/// statement cannot have two case labels for these names, because they are the same
		/// constant.
		/// </summary>
		measureTypeEclipseEPxxECochG				= 0,
		measureTypeEclipseEPxxABR15					= 1,
		measureTypeEclipseEPxxABR30					= 2,
		measureTypeEclipseEPxxAMLR					= 3,
		measureTypeEclipseEPxxALR					= 4,
		measureTypeEclipseEPxxMMN_P300				= 5,
		measureTypeEclipseEPxxSTS					= 6,
		measureTypeEclipseEPxxNeuro					= 7,
		measureTypeEclipseEPxxVEMP					= 8,
		measureTypeEclipseEPxxEEGLogger900mS		= 9,
		/// <summary>
		/// LastType is exclusive, so LastType - FirstType gives the member count: 10 - 0 = 10
		/// types, running from ECochG through EEGLogger900mS.
		/// </summary>
		measureTypeEclipseEPxxLastType				=10,
		#endregion
		#region measureTypeEclipseASSRFirst
		// Bit 4
		measureTypeEclipseASSRFirstType			   =32,
		/// <summary>
		/// Each of these single-member measure groups spans exactly one code, so the range test
		/// [32, 33) accepts only ASSR.
		/// </summary>
		measureTypeEclipseASSR					   =32,
		measureTypeEclipseASSRLastType			   =33,
		#endregion
		#region measureTypeEclipseABRISFirst
		// Bit 6
		measureTypeEclipseABRISFirstType		   =64,
		/// <summary>
		/// The group bases rise in steps of 32 (32, 64, 96, 128), whatever bit number the comment
		/// above each group names.
		/// </summary>
		measureTypeEclipseABRISSturzebecher		   =64,
		measureTypeEclipseABRISLastType			   =65,
		#endregion
		#region measureTypeEclipseDPOAE20First
		// Bit 5
		measureTypeEclipseDPOAE20FirstType		   =96,
		measureTypeEclipseDPOAE20				   =96,
		measureTypeEclipseDPOAE20LastType		   =97,
		#endregion
		#region measureTypeEclipseTEOAE25First
		// Bit 7
		measureTypeEclipseTEOAE25FirstType		  =128,
		measureTypeEclipseTEOAE25				  =128,
		measureTypeEclipseTEOAE25LastType		  =129,
		#endregion
		#region measureTypeAffinityHITFirst
		// Bit 8 - 12
		measureTypeAffinityHITFirstType			  =160,
		/// <summary>
		/// The HIT group spans 160 to 163. LastType 164 leaves the slots up to 207 unused before
		/// the AUD group.
		/// </summary>
		measureTypeAffinityHIT_IEC				  =160,
		measureTypeAffinityHIT_ANSI				  =161,
		measureTypeAffinityHIT_Custom			  =162,
		measureTypeAffinityHITSkullSimulator	  =163,
		measureTypeAffinityHITLastType			  =164,
		#endregion
		#region measureTypeAffinityAUDFirst
		// Bit 16 - 28
		measureTypeAffinityAUDFirstType			  =208,
		/// <summary>
		/// The AUD base, 208, is a multiple of 16 but not of 32. The group ends at LastType 221,
		/// below the REM base of 256. As a worked offset, Knaster is 216 - 208 = 8.
		/// </summary>
		measureTypeAffinityAUDBasicAudiometer	  =208,
		measureTypeAffinityAUDISF440			  =209,
		measureTypeAffinityAUDHighFrequencyAudiometry=210,
		measureTypeAffinityAUDHearingLossSimulation=211,
		measureTypeAffinityAUDMLD				  =212,
		measureTypeAffinityAUDMHA				  =213,
		measureTypeAffinityAUDMF				  =214,	   // ** SEE BELOW AS THIS HAS BEEN SUPERSEDED
		measureTypeAffinityAUDSISI				  =215,
		measureTypeAffinityAUDKnaster			  =216,
		measureTypeAffinityAUDTen				  =217,
		measureTypeAffinityAUDClinical			  =218,
		measureTypeAffinityAUDQuickSIN			  =219,
		measureTypeAffinityAUDToneDecay			  =220,
		measureTypeAffinityAUDLastType			  =221,
		#endregion
		#region measureTypeAffinityREMFirst
		// Bit 32
		measureTypeAffinityREMFirstType			  =256,
		/// <summary>
		/// REM restarts on a 32-step base: 256 = 8 * 32.
		/// </summary>
		measureTypeAffinityREM					  =256,
		measureTypeAffinityREMVisibleSpeech		  =257,
		measureTypeAffinityREMLastType			  =258,
		#endregion
		#region measureTypeAffinityEquinoxEXPFirst
		// Bit 36 - 37
		measureTypeAffinityEquinoxEXPFirstType    =288,
		measureTypeAffinityEquinoxEXPBasicAudiometer=288,
		measureTypeAffinityEquinoxEXPLastType	  =289,
		#endregion
		#region measureTypeAffinityLSFirst
		// Bit 48 - Labschool replaces most of AUD.
		measureTypeAffinityLSFirstType			  =320,
		measureTypeAffinityLS					  =320,
		measureTypeAffinityLSLastType			  =321,
		#endregion
		#region measureTypeVNGVNx5First
		/// <summary>
		/// The ten VNx5 measure types run from 352 to 361, and LastType 362 leaves room below the
		/// AS608_616 base of 384.
		/// </summary>
		measureTypeVNGVNx5FirstType				  =352,
		measureTypeVNGVNx5MultiCondition		  =352,
		measureTypeVNGVNx5Spontaneous			  =353,
		measureTypeVNGVNx5Caloric				  =354,
		measureTypeVNGVNx5OptoKinetic			  =355,
		measureTypeVNGVNx5Saccade				  =356,
		measureTypeVNGVNx5SmoothPursuit			  =357,
		measureTypeVNGVNx5SinusPendular			  =358,
		measureTypeVNGVNx5Gaze					  =359,
		measureTypeVNGVNx5StepRotation			  =360,
		measureTypeVNGVNx5DixHallpike			  =361,
		measureTypeVNGVNx5LastType				  =362,
		#endregion
		#region measureTypeEmbeddedAS608_616
		/// <summary>
		/// The AS608_616 group uses offsets 0 to 4, covering 384 to 388.
		/// </summary>
		measureTypeEmbeddedAS608_616FirstType     =384,
		measureTypeEmbeddedAS608_616HWTest		  =384,
		measureTypeEmbeddedAS608_616IAInstrument  =385,
		measureTypeEmbeddedAS608_616DratelioInstrument=386, 
		measureTypeEmbeddedAS608_616OEMInstrument =387,
		measureTypeEmbeddedAS608_616MA27		  =388,
		measureTypeEmbeddedAS608_616LastType	  =389,
		#endregion
		#region measureTypeTitanImpedanceFirst
		// Bit 80 - 90
		measureTypeTitanImpedanceFirstType		  =416,
		/// <summary>
		/// Titan impedance holds sixteen codes, 416 to 431. LastType 432 stays below the VF5 base
		/// of 448.
		/// </summary>
		measureTypeTitanImpedanceTympanometry	  =416,
		measureTypeTitanImpedanceReflexFixedIntensity=417,
		measureTypeTitanImpedanceManualTympanometry=418,
		measureTypeTitanImpedanceReflexGrowth	  =419,
		measureTypeTitanImpedanceReflexDecay	  =420,
		measureTypeTitanImpedanceReflexLatency	  =421,
		// ETF has been replaced with EFT1, EFT2 and EFT3 */
		measureTypeTitanImpedanceEtf1			  =422,
		measureTypeTitanImpedanceEtf2			  =423,
		measureTypeTitanImpedanceEtf3			  =424,
		measureTypeTitanImpedanceSweeptProbeTone  =425,
		measureTypeTitanImpedanceReflexContra	  =426,
		measureTypeTitanImpedanceHighProbeTone	  =427,
		measureTypeTitanImpedanceWideBandAbsorbance=428,
		measureTypeTitanImpedanceWideBand3DTympanometry=429,
		measureTypeTitanImpedanceWideBandResearchMode=430,
		measureTypeTitanImpedanceWideBandPredictor=431,
		measureTypeTitanImpedanceLastType		  =432,
		#endregion
		#region measureTypeVNGVF5
		/// <summary>
		/// The VF5 measure group has no named type between FirstType and LastType. The range test
		/// [448, 449) therefore accepts only 448, which is reachable only through the FirstType
		/// name.
		/// </summary>
		measureTypeVNGVF5FirstType                =448,
        measureTypeVNGVF5LastType				  =449,
		#endregion
		#region measureTypeEmbeddedFreja
		measureTypeEmbeddedFrejaFirstType	      =480,
		/// <summary>
		/// Freja holds one type, so its range is [480, 481).
		/// </summary>
		measureTypeEmbeddedFrejaHighProbeTone     =480,
		measureTypeEmbeddedFrejaLastType		  =481,
		#endregion
		#region measureTypeMagnumAUD
		// Bit 80 - 90
		measureTypeMagnumAUDFirstType			  =512,
		/// <summary>
		/// From offset 2 to offset 12, the Magnum AUD names match the Affinity AUD names at the
		/// same offsets. For example, Affinity SISI is 215 - 208 = 7 and Magnum SISI is 512 + 7 =
		/// 519. Offsets 0 and 1 carry different names in the two groups.
		/// </summary>
		measureTypeMagnumAUDAC440				  =512,
		measureTypeMagnumAUDSFH					  =513,
		measureTypeMagnumAUDHighFrequencyAudiometry=514,
		measureTypeMagnumAUDHearingLossSimulation =515,
		measureTypeMagnumAUDMLD					  =516,
		measureTypeMagnumAUDMHA					  =517,
		measureTypeMagnumAUDMF					  =518,
		measureTypeMagnumAUDSISI				  =519,
		measureTypeMagnumAUDKnaster				  =520,
		measureTypeMagnumAUDTen					  =521,
		measureTypeMagnumAUDClinical			  =522,
		measureTypeMagnumAUDQuickSIN			  =523,
		measureTypeMagnumAUDToneDecay			  =524,
		measureTypeMagnumAUDLastType			  =525,
		#endregion
		#region measureTypeMagnumREM
		// Bit 96
		measureTypeMagnumREMFirstType			  =544,
		measureTypeMagnumREM440					  =544,
		measureTypeMagnumREMVSP440				  =545,
		measureTypeMagnumREMLastType			  =546,
		#endregion
		#region measureTypeTitanDPOAEFirst
		// Bit 112 - 129
		measureTypeTitanDPOAEFirstType			  =576,
		/// <summary>
		/// Titan DPOAE has fourteen codes, 576 to 589, so LastType - FirstType = 14.
		/// </summary>
		measureTypeTitanDPOAEDPgram				  =576,
		measureTypeTitanDPOAEDPIO				  =577,
		measureTypeTitanDPOAEProbeCheck			  =578,
		measureTypeTitanDPOAEViewTemplate		  =579,
		measureTypeTitanDPOAEEditTemplateData	  =580,
		measureTypeTitanDPOAEExportTemplateData	  =581,
		measureTypeTitanDPOAEImportTemplateData   =582,
		measureTypeTitanDPOAEAddTestPoint		  =583,
		measureTypeTitanDPOAEViewProbeCheck		  =584,
		measureTypeTitanDPOAEViewResponse		  =585,
		measureTypeTitanDPOAEEditPeakPressure     =586,
		measureTypeTitanDPOAE3DGraph			  =587,
		measureTypeTitanDPOAEHighFrequencyRange	  =588,
		measureTypeTitanDPOAEMaxNumberOfTestPoints=589,
		measureTypeTitanDPOAELastType			  =590,
		#endregion
		#region measureTypeTitanABRISFirst
        // Bit 160:174
		measureTypeTitanABRISFirstType			  =608,
		/// <summary>
		/// Titan ABRIS runs from 608 (offset 0) to 616 (offset 8).
		/// </summary>
		measureTypeTitanABRIS					  =608,
		measureTypeTitanABRISWeighting			  =609,
		measureTypeTitanABRISClickStimulus		  =610,
		measureTypeTitanABRISHighLowChirpStimulus =611,
		measureTypeTitanABRISChirpStimulus		  =612,
		measureTypeTitanABRISResidualNoiseLimit	  =613,
		measureTypeTitanABRISAdjustableStimulusIntensity=614,
		measureTypeTitanABRISAdjustableTimeLimit  =615,
		measureTypeTitanABRISNBChirpStimulus	  =616,
		measureTypeTitanABRISLastType			  =617,// 174
		#endregion
		#region measureTypeEmbeddedNeptune
		measureTypeEmbeddedNeptuneFirstType		  =640,//10100000
		/// <summary>
		/// Embedded Neptune uses offsets 0 to 11, covering 640 to 651.
		/// </summary>
		measureTypeEmbeddedNeptuneBekesy		  =640,	//     0
		measureTypeEmbeddedNeptuneSISI			  =641,	//     1
		measureTypeEmbeddedNeptuneBinauralSpeech  =642,	//     2
		measureTypeEmbeddedNeptuneLangenBeck	  =643,	//     3
		measureTypeEmbeddedNeptuneTEN			  =644,	//     4
		measureTypeEmbeddedNeptuneMHA			  =645,	//     5
		measureTypeEmbeddedNeptuneUseWaveFiles	  =646,	//     6
		measureTypeEmbeddedNeptuneHLS			  =647,	//     7
		measureTypeEmbeddedNeptuneQuickSIN		  =648,//	    8
		measureTypeEmbeddedNeptunePediatricNoise  =649,//     9
		measureTypeEmbeddedNeptuneMaskingHelper	  =650,//     10
		measureTypeEmbeddedNeptuneMLD			  =651,//	    11
		measureTypeEmbeddedNeptuneLastType		  =652,//   director only;
		#endregion
		#region measureTypeEmbeddedAD226
		measureTypeEmbeddedAD226FirstType		  =672,//10101000
		/// <summary>
		/// AD226 holds three types, 672 to 674, and reuses the first names of the Neptune list in a
		/// different order.
		/// </summary>
		measureTypeEmbeddedAD226Bekesy			  =672,//     0
		measureTypeEmbeddedAD226SISI			  =673,//     1
		measureTypeEmbeddedAD226LangenBeck		  =674,//     2
		measureTypeEmbeddedAD226LastType		  =675,//   director only;
		#endregion
		#region measureTypeTitanTEOAE
		measureTypeTitanTEOAEFirstType			  =704,
		/// <summary>
		/// The split into program-type words noted below does not break the value sequence. The
		/// Titan TEOAE codes run unbroken from 704 to 716.
		/// </summary>
		measureTypeTitanTEOAE					  =704,
		measureTypeTitanSOAE					  =705,
		measureTypeTitan2CEOAE					  =706,
		measureTypeTitanTEOAEResponseFrequencyRange=707,
		measureTypeTitanTEOAEExtendedNumberOfBands=708,
		measureTypeTitanTEOAENormativeData		  =709,
		measureTypeTitanTEOAEMaximumTestTime	  =710,
		measureTypeTitanTEOAEExtendedTestingCapability=711,
		measureTypeTitanTEOAEGraphDisplayFFT	  =712,
		measureTypeTitanTEOAEGraphDisplayAdvanced =713,
        //** End of ProgramType[5] License bits **
		//** Begin of ProgramType[6] License bits **
		measureTypeTitanTEOAEFlexibleSegmentationBandConfiguration	=714,
		measureTypeTitanTEOAEPressurizedMeasurements				=715,
		measureTypeTitanTEOAEStimulusIntensity	  =716,
		measureTypeTitanTEOAELastType			  =717,
		#endregion
		#region measureTypeNeptuneImpedanceFirst
		// Bit 80 - 90 + Director
		measureTypeNeptuneImpedanceFirstType	  = 736,
		/// <summary>
		/// Offsets 0 to 15 repeat the Titan impedance names in the same order (736 = 416 + 320 and
		/// so on). ExtendReflex at offset 16, value 752, exists only here. LastType 753 stays below
		/// the audiometer base of 768.
		/// </summary>
		measureTypeNeptuneImpedanceTympanometry	  = 736,
		measureTypeNeptuneImpedanceReflexFixedIntensity=737,
		measureTypeNeptuneImpedanceManualTympanometry=738,
		measureTypeNeptuneImpedanceReflexGrowth	  =739,
		measureTypeNeptuneImpedanceReflexDecay	  =740,
		measureTypeNeptuneImpedanceReflexLatency  =741,
		// ETF has been replaced with EFT1, EFT2 and EFT3 */
		measureTypeNeptuneImpedanceEtf1			  =742,
		measureTypeNeptuneImpedanceEtf2			  =743,
		measureTypeNeptuneImpedanceEtf3			  =744,
		measureTypeNeptuneImpedanceSweeptProbeTone=745,
		measureTypeNeptuneImpedanceReflexContra	  =746,
		measureTypeNeptuneImpedanceHighProbeTone  =747,
		measureTypeNeptuneImpedanceWideBandAbsorbance=748,
		measureTypeNeptuneImpedanceWideBand3DTympanometry=749,
		measureTypeNeptuneImpedanceWideBandResearchMode=750,
		measureTypeNeptuneImpedanceWideBandPredictor=751,
		measureTypeNeptuneImpedanceExtendReflex	  =752,
		measureTypeNeptuneImpedanceLastType		  =753,	// director only	;
		#endregion
		#region measureTypeNeptuneAudiometer
		// Bit 80 - 90 + Director
		measureTypeNeptuneAudiometerFirstType	  = 768,
		/// <summary>
		/// The twelve names and offsets repeat the Embedded Neptune group exactly. Bekesy is offset
		/// 0 (640 / 768) and MLD is offset 11 (651 / 779).
		/// </summary>
		measureTypeNeptuneAudiometerBekesy		  = 768,//1100000	  0
		measureTypeNeptuneAudiometerSISI		  = 769,//			      1
		measureTypeNeptuneAudiometerBinauralSpeech= 770,//			  2
		measureTypeNeptuneAudiometerLangenBeck	  = 771,//			  3
		measureTypeNeptuneAudiometerTEN			  = 772,//			  4
		measureTypeNeptuneAudiometerMHA			  = 773,//			  5
		measureTypeNeptuneAudiometerUseWaveFiles  = 774,//			  6
		measureTypeNeptuneAudiometerHLS			  = 775,//			  7
		measureTypeNeptuneAudiometerQuickSIN	  = 776,//			  8
		measureTypeNeptuneAudiometerPediatricNoise= 777,//			  9
		measureTypeNeptuneAudiometerMaskingHelper = 778,//			 10
		measureTypeNeptuneAudiometerMLD			  = 779,//			 11
		measureTypeNeptuneAudiometerLastType	  = 780,//			 director only;
		#endregion

		/* HISTORICALLY measureTypeEclipseEPxxEEG was used (for backward compatability)
		that bit has become measureTypeEclipseEPxxECochG.
		With this change you no longer need to have detect EEG OPERATIONS since
		EEG operations if and only if ECochG not enabled. Please preserve the backward compatable detect code. */

		measureTypeLast								= 12287,
		/// <summary>
		/// Last and None share 12287 (0x2FFF), the top of the measure band. The highest named
		/// measure value is 780, so everything between is unassigned.
		/// </summary>
		measureTypeNone								= 12287,
		// Program Masks Description for Amask[1]
		#region programTypeEclipse
		// Bit 0 - 7
		programTypeFirst							= 12288,
		/// <summary>
		/// Program groups start 256 apart: 0x3000, 0x3100 and so on up to 0x3600. The low byte is
		/// the index within the group. For example, programTypeTitanDPOAE = 13313 = 0x3401 is index
		/// 1 of the group based at 0x3400.
		/// </summary>
		programTypeEclipseFirstType					= 12288,
		programTypeEclipseEPxx						= 12288,
		programTypeEclipseABRIS						= 12289,
		programTypeEclipseTEOAE25					= 12290,
		programTypeEclipseDPOAE20					= 12291,
		programTypeEclipseASSR						= 12292,
		programTypeEclipseLastType					= 12293,
		#endregion
		#region programTypeAffinity
		// Bit 8 - 15
		programTypeAffinityFirstType				= 12544,
		programTypeAffinityHIT						= 12544,
		programTypeAffinityAUD						= 12545,
		programTypeAffinityREM						= 12546,
		programTypeAffinityLS						= 12547,
		programTypeAffinityEquinoxEXP				= 12548,
		programTypeAffinityLastType					= 12549,
		#endregion
		#region programTypeVNG
		// Bit 16 - 23
		programTypeVNGFirstType						= 12800,
		programTypeVNGVNx5							= 12800,
		programtypeVNGVF5							= 12801,
		programTypeVNGLastType						= 12802,
		#endregion
		#region programTypeEmbedded
		// Bit 24 - 31
		programTypeEmbeddedFirstType				= 13056,
		programTypeEmbeddedAS608_616				= 13056,
		programTypeEmbeddedFreja					= 13057,
		programTypeEmbeddedNeptune					= 13058,
		/// <summary>
		/// 13059 has no name. Because LastType is 13061, the range test [13056, 13061) still
		/// accepts 13059.
		/// </summary>
		programTypeEmbeddedAD226					= 13060,
		programTypeEmbeddedLastType					= 13061,
		#endregion
		#region programTypeTitan
		// Bit 32 - 39
		programTypeTitanFirstType					= 13312,
		programTypeTitanImpedance					= 13312,
		programTypeTitanDPOAE						= 13313,
		programTypeTitanABRIS						= 13314,
		programTypeTitanTEOAE						= 13315,
		programTypeTitanLastType					= 13316,
		#endregion
		#region programTypeMagnum
		// Bit 40 - 47
		programTypeMagnumFirstType					= 13568,
		programTypeMagnumAUD						= 13568,
		programTypeMagnumREM						= 13569,
		programTypeMagnumLastType					= 13570,
		#endregion
		#region programTypeNeptune
		// Bit 48 - 55 + Director (56)
		programTypeNeptuneFirstType					= 13824,
		programTypeNeptuneImpedance					= 13824,
		programTypeNeptuneAudiometer				= 13825,
		/// <summary>
		/// The range test for this group is 13824 &lt;= v &lt; 13826, and the name is spelled
		/// exactly as declared.
		/// </summary>
		programtypeNeptuneLastType					= 13826,
		#endregion
		programTypeLast								= 24575,
		/// <summary>
		/// programTypeNone and programTypeLast both hold 24575 (0x5FFF), the top of the program
		/// band.
		/// </summary>
		programTypeNone								= 24575,
		// Platform Masks Description for Amask[2]
		#region platformTypeEclipse - platformTypeAffinity
		platformTypeFirst							= 24576,
		/// <summary>
		/// Platform codes are consecutive from 24576 to 24582. They have no per-group FirstType or
		/// LastType, only the band-wide platformTypeFirst and platformTypeLast.
		/// </summary>
		platformTypeEclipse							= 24576,
		platformTypeAffinity						= 24577,
		platformTypeVNG								= 24578,
		platformtypeEmbedded						= 24579,
		platformtypeTitan							= 24580,
		platformtypeMagnum							= 24581,
		platformTypeNeptune							= 24582,
		platformTypeLast							= 36863,
		/// <summary>
		/// None and Last share 36863 (0x8FFF), directly below the function band.
		/// </summary>
		platformTypeNone							= 36863,
		#endregion
		#region functionTypeVNGVNx5
		// Function Masks Description for Amask[3]		
		functionTypeFirst							= 36864,
		/// <summary>
		/// Function groups start 32 apart from 0x9000 up to 37312 (0x91C0). Each group's offset is
		/// counted from its own FirstType.
		/// </summary>
		functionTypeVNGVNx5FirstType				= 36864,
		functionTypeVNGVNx5Measure					= 36864,
		// -- 0x0001 Measure
		// -- 0x0002 unused
		functionTypeVNGVNx5Binocular				= 36866,
		functionTypeVNGVNx5HighSpeed				= 36867,
		functionTypeVNGVNx5NormData					= 36868,
		functionTypeVNGVNx5LastType					= 36869,
		#endregion
		#region functionTypeEclipseABRIS
		functionTypeEclipseABRISFirstType			= 36896,
		functionTypeEclipseABRISBERAPhone			= 36896,
		functionTypeEclipseABRISLastType			= 36897,
		#endregion
		#region functionTypeAffinityAC440
		functionTypeAffinityAC440FirstType			= 36928,
		functionTypeAffinityAC440AffinitySuiteVer200= 36928,
		functionTypeAffinityAC440LastType			= 36929,
		#endregion
		#region functionTypeAffinity HIT440
		functionTypeAffinityHIT440FirstType			= 36960,
		functionTypeAffinityHIT440AffinitySuiteVer200= 36960,
		functionTypeAffinityHIT440LastType			= 36961,
		#endregion
		#region functionTypeAffinityREM440
		functionTypeAffinityREM440FirstType			= 36992,
		functionTypeAffinityREM440AffinitySuiteVer200= 36992,
		functionTypeAffinityREM440LastType			= 36993,
		#endregion
		#region functionTypeTitanImpedance
		functionTypeTitanImpedanceFirstType			= 37024,
		/// <summary>
		/// The Titan impedance, ABRIS, DPOAE and TEOAE function groups share five names at the same
		/// offsets 0 to 4. For example, PCControlled is 37027 - 37024 = 3 and 37155 - 37152 = 3.
		/// </summary>
		functionTypeTitanImpedanceBlueTooth			= 37024,
		functionTypeTitanImpedanceClientSessionUpload= 37025,
		functionTypeTitanImpedanceProtocolUpload	= 37026,
		functionTypeTitanImpedancePCControlled		= 37027,
		functionTypeTitanImpedancePCMonitor			= 37028,
		functionTypeTitanImpedanceLastType			= 37029,
		#endregion
		#region functionTypeEclipseEPxx
		functionTypeEclipseEPxxFirstType			= 37056,
		#region functionTypeEclipseEPxx bit meanings.
		// Bit 32
		functionTypeEclipseEPxxResearchStimuli		= 37056,
		// Bit 33
		functionTypeEclipseEPxxVersion4xx			= 37057,
		// Bit 34
		functionTypeEclipseEPxxCENBChirp			= 37058,
		// Bit 35
		functionTypeEclipseEPxxCEChirp				= 37059,
		// Bit 36
		functionTypeEclipseEPxxExcludeTB			= 37060,
		// Bit 37
		functionTypeEclipseEPxxExcludeClick		    = 37061,
		#endregion
		functionTypeEclipseEPxxLastType				= 37062,
		#endregion
		#region functionTypeVNGVF5
		functionTypeVNGVF5FirstType					= 37088,
		functionTypeVNGVF5Binocular					= 37088,
		functionTypeVNGVF5Eyeview					= 37089,
		functionTypeVNGVF5VideoRecording			= 37090,
		functionTypeVNGVF5LastType					= 37091,
		#endregion
		#region functionTypeEmbeddedNeptune
		functionTypeEmbeddedNeptuneFirstType		= 37120,
		/// <summary>
		/// The Neptune audiometer function group further down repeats these six names at the same
		/// offsets 0 to 5.
		/// </summary>
		functionTypeEmbeddedNeptunePCControlled		= 37120,
		functionTypeEmbeddedNeptuneTomatis			= 37121,
		functionTypeEmbeddedNeptuneMF				= 37122,
		functionTypeEmbeddedNeptuneHF				= 37123,
		functionTypeEmbeddedNeptuneSync				= 37124,
		functionTypeEmbeddedNeptuneOnLine			= 37125,
		functionTypeEmbeddedNeptuneLastType			= 37126,
		#endregion
		#region functionTypeTitanABRIS
		functionTypeTitanABRISFirstType				= 37152,
		functionTypeTitanABRISBlueTooth				= 37152,
		functionTypeTitanABRISClientSessionUpload	= 37153,
		functionTypeTitanABRISProtocolUpload		= 37154,
		functionTypeTitanABRISPCControlled			= 37155,
		functionTypeTitanABRISPCMonitor				= 37156,
		functionTypeTitanABRISLastType				= 37157,
		#endregion
		#region functionTypeTitanDPOAE
		functionTypeTitanDPOAEFirstType				= 37184,
		functionTypeTitanDPOAEBlueTooth				= 37184,
		functionTypeTitanDPOAEClientSessionUpload	= 37185,
		functionTypeTitanDPOAEProtocolUpload		= 37186,
		functionTypeTitanDPOAEPCControlled			= 37187,
		functionTypeTitanDPOAEPCMonitor				= 37188,
		functionTypeTitanDPOAELastType				= 37189,
		#endregion
		#region functionTypeEmbeddedAD226
		functionTypeEmbeddedAD226FirstType			= 37216,
		functionTypeEmbeddedAD226PCControlled		= 37216,
		functionTypeEmbeddedAD226Sync				= 37217,
		functionTypeEmbeddedAD226OnLine				= 37218,
		functionTypeEmbeddedAD226LastType			= 37219,
		#endregion
		#region functionTypeTitanTEOAE
		functionTypeTitanTEOAEFirstType				= 37248,
		functionTypeTitanTEOAEBlueTooth				= 37248,
		functionTypeTitanTEOAEClientSessionUpload	= 37249,
		functionTypeTitanTEOAEProtocolUpload		= 37250,
		functionTypeTitanTEOAEPCControlled			= 37251,
		functionTypeTitanTEOAEPCMonitor				= 37252,
		functionTypeTitanTEOAELastType				= 37253,
		#endregion
		#region functionTypeNeptuneAudiometer
		functionTypeNeptuneAudiometerFirstType		= 37280,
		functionTypeNeptuneAudiometerPCControlled	= 37280,
		functionTypeNeptuneAudiometerTomatis		= 37281,
		functionTypeNeptuneAudiometerMF				= 37282,
		functionTypeNeptuneAudiometerHF				= 37283,
		functionTypeNeptuneAudiometerSync			= 37284,
		functionTypeNeptuneAudiometerOnLine			= 37285,
		functionTypeNeptuneAudiometerLastType		= 37286,
		#endregion
		#region functionTypeNeptuneImpedance
		functionTypeNeptuneImpedanceFirstType		= 37312,
		/// <summary>
		/// Neptune impedance uses a different order from the Titan function groups.
		/// ClientSessionUpload is offset 3 here but offset 1 in Titan, so functions must be matched
		/// across groups by name, not by offset.
		/// </summary>
		functionTypeNeptuneImpedancePCControlled	= 37312,
		functionTypeNeptuneImpedanceSyncMode		= 37313,
		functionTypeNeptuneImpedanceProtocolUpload	= 37314,
		functionTypeNeptuneImpedanceClientSessionUpload	= 37315,
		functionTypeNeptuneImpedanceOnLine			= 37316,
		functionTypeNeptuneImpedanceLastType		= 37317,
		#endregion
		functionTypeLast							= 40959,
		/// <summary>
		/// funtiontypeNone and functionTypeLast share 40959 (0x9FFF), the top of the function band.
		/// </summary>
		funtiontypeNone								= 40959,
		/// <summary>
		/// 65535 (0xFFFF) lies above all four bands and one below the application None.
		/// </summary>
		enumNoType									= 65535,
		/// <summary>
		/// measureTypeAny takes 0 again; its explicit value, not its position, sets it. Because
		/// default(Types) is also 0, an unassigned Types field reads as this measure type rather
		/// than as either None value.
		/// </summary>
		measureTypeAny								= 0,
		/// <summary>
		/// The application types the measuring unit's licence is asked for (by the suite's hardware
		/// root before a measurement starts), above every group; None asks for no second type.
		/// </summary>
		None										= 65536,
		/// <summary>
		/// The application codes run consecutively from 65537 to 65541. With no FirstType or
		/// LastType for this group, a bounds check has to use None and Application1940I directly.
		/// </summary>
		ApplicationHitremV21						= 65537,
		ApplicationHitremIv							= 65538,
		ApplicationNC								= 65539,
		ApplicationAudiometer						= 65540,
		Application1940I							= 65541
	};
}
