namespace ZALNERO.Imp.ImpSettingsData.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Строго типизированный класс ресурсов для поиска локализованных строк.
    /// </summary>
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("ZALNERO.Imp.ImpSettingsData.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string _1_kHz
        {
            get { return ResourceManager.GetString("_1_kHz", resourceCulture); }
        }

        internal static string _1_kNB
        {
            get { return ResourceManager.GetString("_1_kNB", resourceCulture); }
        }

        internal static string _1_Percent
        {
            get { return ResourceManager.GetString("_1_Percent", resourceCulture); }
        }

        internal static string _10_Hz
        {
            get { return ResourceManager.GetString("_10_Hz", resourceCulture); }
        }

        internal static string _10_Percent
        {
            get { return ResourceManager.GetString("_10_Percent", resourceCulture); }
        }

        internal static string _100_mPa
        {
            get { return ResourceManager.GetString("_100_mPa", resourceCulture); }
        }

        internal static string _100_Percent
        {
            get { return ResourceManager.GetString("_100_Percent", resourceCulture); }
        }

        internal static string _1000_Hz
        {
            get { return ResourceManager.GetString("_1000_Hz", resourceCulture); }
        }

        internal static string _125_Hz
        {
            get { return ResourceManager.GetString("_125_Hz", resourceCulture); }
        }

        internal static string _150_mPa
        {
            get { return ResourceManager.GetString("_150_mPa", resourceCulture); }
        }

        internal static string _1500_Hz
        {
            get { return ResourceManager.GetString("_1500_Hz", resourceCulture); }
        }

        internal static string _2_kHz
        {
            get { return ResourceManager.GetString("_2_kHz", resourceCulture); }
        }

        internal static string _2_kNB
        {
            get { return ResourceManager.GetString("_2_kNB", resourceCulture); }
        }

        internal static string _2_Percent
        {
            get { return ResourceManager.GetString("_2_Percent", resourceCulture); }
        }

        internal static string _200_mPa
        {
            get { return ResourceManager.GetString("_200_mPa", resourceCulture); }
        }

        internal static string _226_Hz
        {
            get { return ResourceManager.GetString("_226_Hz", resourceCulture); }
        }

        internal static string _25_Percent
        {
            get { return ResourceManager.GetString("_25_Percent", resourceCulture); }
        }

        internal static string _250_Hz
        {
            get { return ResourceManager.GetString("_250_Hz", resourceCulture); }
        }

        internal static string _250_NB
        {
            get { return ResourceManager.GetString("_250_NB", resourceCulture); }
        }

        internal static string _3_kHz
        {
            get { return ResourceManager.GetString("_3_kHz", resourceCulture); }
        }

        internal static string _3_kNB
        {
            get { return ResourceManager.GetString("_3_kNB", resourceCulture); }
        }

        internal static string _35_Percent
        {
            get { return ResourceManager.GetString("_35_Percent", resourceCulture); }
        }

        internal static string _4_kHz
        {
            get { return ResourceManager.GetString("_4_kHz", resourceCulture); }
        }

        internal static string _4_kNB
        {
            get { return ResourceManager.GetString("_4_kNB", resourceCulture); }
        }

        internal static string _5_Percent
        {
            get { return ResourceManager.GetString("_5_Percent", resourceCulture); }
        }

        internal static string _50_mPa
        {
            get { return ResourceManager.GetString("_50_mPa", resourceCulture); }
        }

        internal static string _50_Percent
        {
            get { return ResourceManager.GetString("_50_Percent", resourceCulture); }
        }

        internal static string _500_Hz
        {
            get { return ResourceManager.GetString("_500_Hz", resourceCulture); }
        }

        internal static string _500_NB
        {
            get { return ResourceManager.GetString("_500_NB", resourceCulture); }
        }

        internal static string _6_kHz
        {
            get { return ResourceManager.GetString("_6_kHz", resourceCulture); }
        }

        internal static string _6_NB
        {
            get { return ResourceManager.GetString("_6_NB", resourceCulture); }
        }

        internal static string _678_Hz
        {
            get { return ResourceManager.GetString("_678_Hz", resourceCulture); }
        }

        internal static string _75_Percent
        {
            get { return ResourceManager.GetString("_75_Percent", resourceCulture); }
        }

        internal static string _750_Hz
        {
            get { return ResourceManager.GetString("_750_Hz", resourceCulture); }
        }

        internal static string _8_kHz
        {
            get { return ResourceManager.GetString("_8_kHz", resourceCulture); }
        }

        internal static string _8_NB
        {
            get { return ResourceManager.GetString("_8_NB", resourceCulture); }
        }

        internal static string _800_Hz
        {
            get { return ResourceManager.GetString("_800_Hz", resourceCulture); }
        }

        internal static string Absorbance
        {
            get { return ResourceManager.GetString("Absorbance", resourceCulture); }
        }

        internal static string AbsorbanceAverage
        {
            get { return ResourceManager.GetString("AbsorbanceAverage", resourceCulture); }
        }

        internal static string AtNextLevel
        {
            get { return ResourceManager.GetString("AtNextLevel", resourceCulture); }
        }

        internal static string AtSameLevel
        {
            get { return ResourceManager.GetString("AtSameLevel", resourceCulture); }
        }

        internal static string Automatic
        {
            get { return ResourceManager.GetString("Automatic", resourceCulture); }
        }

        internal static string Autoscale_All
        {
            get { return ResourceManager.GetString("Autoscale_All", resourceCulture); }
        }

        internal static string AutoscaleSingle
        {
            get { return ResourceManager.GetString("AutoscaleSingle", resourceCulture); }
        }

        internal static string Contra
        {
            get { return ResourceManager.GetString("Contra", resourceCulture); }
        }

        internal static string ContraSmallFormat
        {
            get { return ResourceManager.GetString("ContraSmallFormat", resourceCulture); }
        }

        internal static string dB
        {
            get { return ResourceManager.GetString("dB", resourceCulture); }
        }

        internal static string Fast
        {
            get { return ResourceManager.GetString("Fast", resourceCulture); }
        }

        internal static string HP
        {
            get { return ResourceManager.GetString("HP", resourceCulture); }
        }

        internal static string Hz
        {
            get { return ResourceManager.GetString("Hz", resourceCulture); }
        }

        internal static string ImpExportFileSaveError
        {
            get { return ResourceManager.GetString("ImpExportFileSaveError", resourceCulture); }
        }

        public static string ImpFactorySettings
        {
            get { return ResourceManager.GetString("ImpFactorySettings", resourceCulture); }
        }

        internal static string ImpFactorySettingsAreReadonly
        {
            get { return ResourceManager.GetString("ImpFactorySettingsAreReadonly", resourceCulture); }
        }

        internal static string ImpFactorySettingWrongFileFormat
        {
            get { return ResourceManager.GetString("ImpFactorySettingWrongFileFormat", resourceCulture); }
        }

        internal static string ImpSettingsValidationError
        {
            get { return ResourceManager.GetString("ImpSettingsValidationError", resourceCulture); }
        }

        internal static string ImpUserSettingsWriteError
        {
            get { return ResourceManager.GetString("ImpUserSettingsWriteError", resourceCulture); }
        }

        internal static string ImpUserSettingWrongFileFormat
        {
            get { return ResourceManager.GetString("ImpUserSettingWrongFileFormat", resourceCulture); }
        }

        internal static string Ipsi
        {
            get { return ResourceManager.GetString("Ipsi", resourceCulture); }
        }

        internal static string IpsiSmallFormat
        {
            get { return ResourceManager.GetString("IpsiSmallFormat", resourceCulture); }
        }

        internal static string KHz
        {
            get { return ResourceManager.GetString("KHz", resourceCulture); }
        }

        internal static string KNB
        {
            get { return ResourceManager.GetString("KNB", resourceCulture); }
        }

        internal static string LP
        {
            get { return ResourceManager.GetString("LP", resourceCulture); }
        }

        internal static string Medium
        {
            get { return ResourceManager.GetString("Medium", resourceCulture); }
        }

        internal static string ml_ml
        {
            get { return ResourceManager.GetString("ml_ml", resourceCulture); }
        }

        internal static string mmho_ml
        {
            get { return ResourceManager.GetString("mmho_ml", resourceCulture); }
        }

        internal static string NB
        {
            get { return ResourceManager.GetString("NB", resourceCulture); }
        }

        internal static string None
        {
            get { return ResourceManager.GetString("None", resourceCulture); }
        }

        internal static string Normal
        {
            get { return ResourceManager.GetString("Normal", resourceCulture); }
        }

        internal static string OFF
        {
            get { return ResourceManager.GetString("OFF", resourceCulture); }
        }

        internal static string Range_226_To_2000
        {
            get { return ResourceManager.GetString("Range_226_To_2000", resourceCulture); }
        }

        internal static string Range_795_To_2000
        {
            get { return ResourceManager.GetString("Range_795_To_2000", resourceCulture); }
        }

        internal static string ResonanceFrequency
        {
            get { return ResourceManager.GetString("ResonanceFrequency", resourceCulture); }
        }

        internal static string Robust
        {
            get { return ResourceManager.GetString("Robust", resourceCulture); }
        }

        internal static string Sensitive
        {
            get { return ResourceManager.GetString("Sensitive", resourceCulture); }
        }

        internal static string Slow
        {
            get { return ResourceManager.GetString("Slow", resourceCulture); }
        }

        internal static string str_CannotLoadSession
        {
            get { return ResourceManager.GetString("str_CannotLoadSession", resourceCulture); }
        }

        internal static string str_FirstInstruction
        {
            get { return ResourceManager.GetString("str_FirstInstruction", resourceCulture); }
        }

        internal static string str_Instructions
        {
            get { return ResourceManager.GetString("str_Instructions", resourceCulture); }
        }

        internal static string str_SecondInstruction
        {
            get { return ResourceManager.GetString("str_SecondInstruction", resourceCulture); }
        }

        internal static string String11yearsTo16Years
        {
            get { return ResourceManager.GetString("String11yearsTo16Years", resourceCulture); }
        }

        internal static string String1MonthTo3Months
        {
            get { return ResourceManager.GetString("String1MonthTo3Months", resourceCulture); }
        }

        internal static string String3MonthsTo6Months
        {
            get { return ResourceManager.GetString("String3MonthsTo6Months", resourceCulture); }
        }

        internal static string String3YearsTo11Years
        {
            get { return ResourceManager.GetString("String3YearsTo11Years", resourceCulture); }
        }

        internal static string String6MonthsTo3Years
        {
            get { return ResourceManager.GetString("String6MonthsTo3Years", resourceCulture); }
        }

        internal static string StringAdults
        {
            get { return ResourceManager.GetString("StringAdults", resourceCulture); }
        }

        internal static string StringNewborns
        {
            get { return ResourceManager.GetString("StringNewborns", resourceCulture); }
        }

        internal static string Very_Sensitive
        {
            get { return ResourceManager.GetString("Very_Sensitive", resourceCulture); }
        }

        internal static string Very_slow
        {
            get { return ResourceManager.GetString("Very_slow", resourceCulture); }
        }

        internal static string WAV
        {
            get { return ResourceManager.GetString("WAV", resourceCulture); }
        }

        internal static string WB
        {
            get { return ResourceManager.GetString("WB", resourceCulture); }
        }
    }
}
