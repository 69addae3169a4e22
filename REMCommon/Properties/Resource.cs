using System.Resources;

namespace REMCommon.Properties
{
    /// <summary>
    /// The REM module's texts; the resource file is not present, so each text is its key (a neutral placeholder).
    /// </summary>
    public static class Resource
    {
        /// <summary>
        /// Filled on the first read of ResourceManager and kept for the life of the process. The
        /// text properties below never read it.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        /// The resources EnumWrapper looks its texts up in; none are present, so it falls back to the names.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                // Created once and then reused, so every caller shares one manager and the
                // resource sets it has already loaded.
                if (resourceManager == null)
                {
                    // The base name must match the embedded resource's full name, namespace
                    // included. The constructor does not check this. A mismatch shows only when a
                    // lookup finds no neutral-culture resources and throws
                    // MissingManifestResourceException.
                    resourceManager = new ResourceManager("REMCommon.Properties.Resource", typeof(Resource).Assembly);
                }
                return resourceManager;
            }
        }

        /// <summary>
        /// Each text returns its own key, spelled exactly as the property is named. The value is
        /// therefore the same in every culture, is never null, and never goes through the resource
        /// manager. Renaming a property changes the text it returns, and a text compared with its
        /// key string is always equal to it.
        /// </summary>
        public static string soundPressureLevel
        {
            get { return "soundPressureLevel"; }
        }

        public static string textActTestFailed
        {
            get { return "textActTestFailed"; }
        }

        public static string textAdult
        {
            get { return "textAdult"; }
        }

        public static string textAge_MonthInterval
        {
            get { return "textAge_MonthInterval"; }
        }

        public static string textAidedLeft
        {
            get { return "textAidedLeft"; }
        }

        public static string textAidedRight
        {
            get { return "textAidedRight"; }
        }

        public static string textAudibility
        {
            get { return "textAudibility"; }
        }

        public static string textBTE
        {
            get { return "textBTE"; }
        }

        public static string textBody
        {
            get { return "textBody"; }
        }

        public static string textCIC
        {
            get { return "textCIC"; }
        }

        public static string textCIC_DEEP
        {
            get { return "textCIC_DEEP"; }
        }

        public static string textCIC_SHALLOW
        {
            get { return "textCIC_SHALLOW"; }
        }

        public static string textCurveComment
        {
            get { return "textCurveComment"; }
        }

        public static string textDB
        {
            get { return "textDB"; }
        }

        public static string textDBHL
        {
            get { return "textDBHL"; }
        }

        public static string textDBSPL
        {
            get { return "textDBSPL"; }
        }

        public static string textDB_Gain
        {
            get { return "textDB_Gain"; }
        }

        public static string textDB_SPL_In
        {
            get { return "textDB_SPL_In"; }
        }

        public static string textDB_SPL_Out
        {
            get { return "textDB_SPL_Out"; }
        }

        public static string textDelete
        {
            get { return "textDelete"; }
        }

        public static string textDeleteAll
        {
            get { return "textDeleteAll"; }
        }

        public static string textEditRECD
        {
            get { return "textEditRECD"; }
        }

        public static string textEditTarget
        {
            get { return "textEditTarget"; }
        }

        public static string textFFT
        {
            get { return "textFFT"; }
        }

        public static string textFM
        {
            get { return "textFM"; }
        }

        public static string textHide
        {
            get { return "textHide"; }
        }

        public static string textHz
        {
            get { return "textHz"; }
        }

        public static string textITC
        {
            get { return "textITC"; }
        }

        public static string textITE
        {
            get { return "textITE"; }
        }

        public static string textInputOutputForDual
        {
            get { return "textInputOutputForDual"; }
        }

        public static string textMillimeter
        {
            get { return "textMillimeter"; }
        }

        public static string textMonth
        {
            get { return "textMonth"; }
        }

        public static string textMonths
        {
            get { return "textMonths"; }
        }

        public static string textNormaRight
        {
            get { return "textNormaRight"; }
        }

        public static string textNormalLeft
        {
            get { return "textNormalLeft"; }
        }

        public static string textRG
        {
            get { return "textRG"; }
        }

        public static string textResolution
        {
            get { return "textResolution"; }
        }

        public static string textResponseGainForDual
        {
            get { return "textResponseGainForDual"; }
        }

        public static string textSelectAge
        {
            get { return "textSelectAge"; }
        }

        public static string textTransducerType_ABR_EARMOLD
        {
            get { return "textTransducerType_ABR_EARMOLD"; }
        }

        public static string textTransducerType_ABR_TIP
        {
            get { return "textTransducerType_ABR_TIP"; }
        }

        public static string textTransducerType_ABReHL
        {
            get { return "textTransducerType_ABReHL"; }
        }

        public static string textTransducerType_ABRnHL
        {
            get { return "textTransducerType_ABRnHL"; }
        }

        public static string textTransducerType_ABRnHL_EARMOLD
        {
            get { return "textTransducerType_ABRnHL_EARMOLD"; }
        }

        public static string textTransducerType_FreeField
        {
            get { return "textTransducerType_FreeField"; }
        }

        public static string textTransducerType_IA_ABRnHL
        {
            get { return "textTransducerType_IA_ABRnHL"; }
        }

        public static string textTransducerType_INSERT_EARMOLD
        {
            get { return "textTransducerType_INSERT_EARMOLD"; }
        }

        public static string textTransducerType_INSERT_TIP
        {
            get { return "textTransducerType_INSERT_TIP"; }
        }

        public static string textTransducerType_RE_SPL
        {
            get { return "textTransducerType_RE_SPL"; }
        }

        public static string textTransducerType_TDH
        {
            get { return "textTransducerType_TDH"; }
        }

        public static string textTubingCFA2
        {
            get { return "textTubingCFA2"; }
        }

        public static string textTubingCFA3
        {
            get { return "textTubingCFA3"; }
        }

        public static string textTubingLIBBY3
        {
            get { return "textTubingLIBBY3"; }
        }

        public static string textTubingLIBBY4
        {
            get { return "textTubingLIBBY4"; }
        }

        public static string textTubingNo13
        {
            get { return "textTubingNo13"; }
        }

        public static string textTubingNone
        {
            get { return "textTubingNone"; }
        }

        public static string textTubingRITC
        {
            get { return "textTubingRITC"; }
        }

        public static string textTubingSixC10
        {
            get { return "textTubingSixC10"; }
        }

        public static string textTubingSixC5
        {
            get { return "textTubingSixC5"; }
        }

        public static string textTubingThinTube
        {
            get { return "textTubingThinTube"; }
        }

        public static string textUnAidedLeft
        {
            get { return "textUnAidedLeft"; }
        }

        public static string textUnAidedRight
        {
            get { return "textUnAidedRight"; }
        }

        public static string textVentout_CUSTOM
        {
            get { return "textVentout_CUSTOM"; }
        }

        public static string textVentout_None
        {
            get { return "textVentout_None"; }
        }

        public static string textVentout_OCCLUDED
        {
            get { return "textVentout_OCCLUDED"; }
        }

        public static string textVentout_OPEN
        {
            get { return "textVentout_OPEN"; }
        }

        public static string textVentout_TIGHT
        {
            get { return "textVentout_TIGHT"; }
        }

        public static string textYears
        {
            get { return "textYears"; }
        }

        public static string textkHz
        {
            get { return "textkHz"; }
        }

        public static string textTest
        {
            get { return "textTest"; }
        }

        public static string textInputLevel
        {
            get { return "textInputLevel"; }
        }

        public static string textDate
        {
            get { return "textDate"; }
        }

        public static string textVent1
        {
            get { return "textVent1"; }
        }

        public static string textVent2
        {
            get { return "textVent2"; }
        }

        public static string textVent3
        {
            get { return "textVent3"; }
        }

        public static string textVentmm
        {
            get { return "textVentmm"; }
        }
    

        /// <summary>
        /// Returns its own name like the others, even though it has no text prefix.
        /// </summary>
        public static string SpeechBanana
        {
            get { return "SpeechBanana"; }
        }

        public static string textChangeCurveColor
        {
            get { return "textChangeCurveColor"; }
        }

        public static string textHidePeaksValleys
        {
            get { return "textHidePeaksValleys"; }
        }

        public static string textInsertEarPhone
        {
            get { return "textInsertEarPhone"; }
        }

        public static string textInsertEarPhonePlusOwnMold
        {
            get { return "textInsertEarPhonePlusOwnMold"; }
        }

        public static string textLevel_F
        {
            get { return "textLevel_F"; }
        }

        public static string textLoudspeaker
        {
            get { return "textLoudspeaker"; }
        }

        public static string textOnlyGainCanBeEdited
        {
            get { return "textOnlyGainCanBeEdited"; }
        }

        public static string textPercentileAnalysisShowDetails
        {
            get { return "textPercentileAnalysisShowDetails"; }
        }

        public static string textPredicted
        {
            get { return "textPredicted"; }
        }

        public static string textResetTarget
        {
            get { return "textResetTarget"; }
        }

        public static string textSupraAuralHeadphone
        {
            get { return "textSupraAuralHeadphone"; }
        }

        public static string textTransferToActual
        {
            get { return "textTransferToActual"; }
        }

        public static string textTransferToLeftEar
        {
            get { return "textTransferToLeftEar"; }
        }

        public static string textTransferToRightEar
        {
            get { return "textTransferToRightEar"; }
        }
}
}
