using System.Globalization;
using System.Resources;

namespace ZALNERO.AUD.AUDCommon
{
    /// <summary>
    /// The AUD module's texts: placeholders of their keys (the module's string table is not in the repo).
    /// </summary>
    public static class Resource
    {
        /// <summary>
        /// Filled on the first read of ResourceManager and then shared by every text property
        /// below.
        /// </summary>
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("ZALNERO.AUD.AUDCommon.Resource", typeof(Resource).Assembly);
                return resourceManager;
            }
        }

        /// <summary>
        /// Null unless set. While it is null, GetString uses the current thread's UI culture.
        /// Setting it makes every text below use that culture on any thread. It is read on each
        /// property access, so a change takes effect on the next read.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Every property looks up its key on each read; nothing is cached per property. The key
        /// string must match the resource name exactly. A key missing from the resources gives null
        /// instead of an exception, so callers can receive a null text.
        /// </summary>
        public static string TEXT_SettingsForCreatingAndChanging
        {
            get { return ResourceManager.GetString("TEXT_SettingsForCreatingAndChanging", Culture); }
        }

        /// <summary>
        /// The list texts are keyed by frequency name. Renaming a property without changing its key
        /// string keeps the lookup working, but changing the key string breaks it.
        /// </summary>
        public static string TestFrequency_12kHz_List
        {
            get { return ResourceManager.GetString("TestFrequency_12kHz_List", Culture); }
        }

        public static string TestFrequency_1500Hz_List
        {
            get { return ResourceManager.GetString("TestFrequency_1500Hz_List", Culture); }
        }

        public static string TestFrequency_1kHz_List
        {
            get { return ResourceManager.GetString("TestFrequency_1kHz_List", Culture); }
        }

        public static string TestFrequency_2kHz_List
        {
            get { return ResourceManager.GetString("TestFrequency_2kHz_List", Culture); }
        }

        public static string TestFrequency_3kHz_List
        {
            get { return ResourceManager.GetString("TestFrequency_3kHz_List", Culture); }
        }

        public static string TestFrequency_4kHz_List
        {
            get { return ResourceManager.GetString("TestFrequency_4kHz_List", Culture); }
        }

        public static string TestFrequency_500Hz_List
        {
            get { return ResourceManager.GetString("TestFrequency_500Hz_List", Culture); }
        }

        public static string TestFrequency_6kHz_List
        {
            get { return ResourceManager.GetString("TestFrequency_6kHz_List", Culture); }
        }

        public static string TestFrequency_750Hz_List
        {
            get { return ResourceManager.GetString("TestFrequency_750Hz_List", Culture); }
        }

        public static string TestFrequency_8kHz_List
        {
            get { return ResourceManager.GetString("TestFrequency_8kHz_List", Culture); }
        }

        public static string Transfering
        {
            get { return ResourceManager.GetString("Transfering", Culture); }
        }

        public static string speechFrequency
        {
            get { return ResourceManager.GetString("speechFrequency", Culture); }
        }

        public static string text1_12_Octave
        {
            get { return ResourceManager.GetString("text1_12_Octave", Culture); }
        }

        public static string text1_24_Octave
        {
            get { return ResourceManager.GetString("text1_24_Octave", Culture); }
        }

        public static string text1_2_Octave
        {
            get { return ResourceManager.GetString("text1_2_Octave", Culture); }
        }

        public static string text1_3_Octave
        {
            get { return ResourceManager.GetString("text1_3_Octave", Culture); }
        }

        public static string text1_6_Octave
        {
            get { return ResourceManager.GetString("text1_6_Octave", Culture); }
        }

        public static string textAreYouSure_EditSymbolScheme
        {
            get { return ResourceManager.GetString("textAreYouSure_EditSymbolScheme", Culture); }
        }

        public static string textCannotClearWavefile
        {
            get { return ResourceManager.GetString("textCannotClearWavefile", Culture); }
        }

        public static string textChoseWavefileMsg
        {
            get { return ResourceManager.GetString("textChoseWavefileMsg", Culture); }
        }

        public static string textCommonSettings
        {
            get { return ResourceManager.GetString("textCommonSettings", Culture); }
        }

        public static string textConfirmDeleteOriginalSymbolScheme
        {
            get { return ResourceManager.GetString("textConfirmDeleteOriginalSymbolScheme", Culture); }
        }

        public static string textEightydB
        {
            get { return ResourceManager.GetString("textEightydB", Culture); }
        }

        public static string textFF_Equiv
        {
            get { return ResourceManager.GetString("textFF_Equiv", Culture); }
        }

        public static string textFiftyFivedB
        {
            get { return ResourceManager.GetString("textFiftyFivedB", Culture); }
        }

        public static string textFiftydB
        {
            get { return ResourceManager.GetString("textFiftydB", Culture); }
        }

        public static string textHighfrequency
        {
            get { return ResourceManager.GetString("textHighfrequency", Culture); }
        }

        public static string textKHz
        {
            get { return ResourceManager.GetString("textKHz", Culture); }
        }

        public static string textLinear
        {
            get { return ResourceManager.GetString("textLinear", Culture); }
        }

        public static string textMS
        {
            get { return ResourceManager.GetString("textMS", Culture); }
        }

        public static string textMaskingIndicationLegacyInstruments
        {
            get { return ResourceManager.GetString("textMaskingIndicationLegacyInstruments", Culture); }
        }

        public static string textMultiSyllabicFF
        {
            get { return ResourceManager.GetString("textMultiSyllabicFF", Culture); }
        }

        public static string textMultiSyllabicPhone
        {
            get { return ResourceManager.GetString("textMultiSyllabicPhone", Culture); }
        }

        public static string textMultifrequency
        {
            get { return ResourceManager.GetString("textMultifrequency", Culture); }
        }

        public static string textNon_Linear
        {
            get { return ResourceManager.GetString("textNon_Linear", Culture); }
        }

        /// <summary>
        /// The extension and the filter are separate keys, so they are looked up independently and
        /// can come from different cultures only if their resources differ.
        /// </summary>
        public static string textOpenWavefileDialogExt
        {
            get { return ResourceManager.GetString("textOpenWavefileDialogExt", Culture); }
        }

        public static string textOpenWavefileDialogFilter
        {
            get { return ResourceManager.GetString("textOpenWavefileDialogFilter", Culture); }
        }

        public static string textPTALeft
        {
            get { return ResourceManager.GetString("textPTALeft", Culture); }
        }

        public static string textPTARight
        {
            get { return ResourceManager.GetString("textPTARight", Culture); }
        }

        public static string textPercent_SD
        {
            get { return ResourceManager.GetString("textPercent_SD", Culture); }
        }

        public static string textPercent_SR
        {
            get { return ResourceManager.GetString("textPercent_SR", Culture); }
        }

        public static string textPrint_ChartTitle
        {
            get { return ResourceManager.GetString("textPrint_ChartTitle", Culture); }
        }

        public static string textSRTLabel
        {
            get { return ResourceManager.GetString("textSRTLabel", Culture); }
        }

        public static string textSame
        {
            get { return ResourceManager.GetString("textSame", Culture); }
        }

        public static string textSeventyFivedB
        {
            get { return ResourceManager.GetString("textSeventyFivedB", Culture); }
        }

        public static string textSeventydB
        {
            get { return ResourceManager.GetString("textSeventydB", Culture); }
        }

        public static string textSingleSyllabicFF
        {
            get { return ResourceManager.GetString("textSingleSyllabicFF", Culture); }
        }

        public static string textSingleSyllabicPhone
        {
            get { return ResourceManager.GetString("textSingleSyllabicPhone", Culture); }
        }

        public static string textSixtyFivedB
        {
            get { return ResourceManager.GetString("textSixtyFivedB", Culture); }
        }

        public static string textSixtydB
        {
            get { return ResourceManager.GetString("textSixtydB", Culture); }
        }

        public static string textStartupSettings
        {
            get { return ResourceManager.GetString("textStartupSettings", Culture); }
        }

        public static string textWarning
        {
            get { return ResourceManager.GetString("textWarning", Culture); }
        }

        public static string textdB
        {
            get { return ResourceManager.GetString("textdB", Culture); }
        }

        public static string textdB_HL
        {
            get { return ResourceManager.GetString("textdB_HL", Culture); }
        }
    }
}
