using System.Drawing;

namespace ZALNERO.HIT.TestUI.Properties
{
    /// <summary>
    /// The chart area's label texts and pictures; the resource file is not present, so each text is its key and each picture a blank one of its size.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// Each text getter returns a fixed literal equal to the member name, never null.
        /// </summary>
        public static string Labels_112_120
        {
            get { return "Labels_112_120"; }
        }

        public static string Labels_133_141
        {
            get { return "Labels_133_141"; }
        }

        public static string Labels_15_0
        {
            get { return "Labels_15_0"; }
        }

        public static string Labels_25_34
        {
            get { return "Labels_25_34"; }
        }

        public static string Labels_35_95
        {
            get { return "Labels_35_95"; }
        }

        public static string Labels_44_89
        {
            get { return "Labels_44_89"; }
        }

        public static string Labels_45_49
        {
            get { return "Labels_45_49"; }
        }

        public static string Labels_65_73
        {
            get { return "Labels_65_73"; }
        }

        public static string Labels_98_105
        {
            get { return "Labels_98_105"; }
        }

        public static string Labels_99_102a
        {
            get { return "Labels_99_102a"; }
        }

        public static string PolarityLabels
        {
            get { return "PolarityLabels"; }
        }

        public static string Times_New_Roman
        {
            get { return "Times_New_Roman"; }
        }

        public static string _100__3____8
        {
            get { return "_100__3____8"; }
        }

        public static string _10__10_mm
        {
            get { return "_10__10_mm"; }
        }

        public static string _10__20_mm
        {
            get { return "_10__20_mm"; }
        }

        public static string _10k__400
        {
            get { return "_10k__400"; }
        }

        public static string _10k__4000_8000
        {
            get { return "_10k__4000_8000"; }
        }

        public static string _125__63
        {
            get { return "_125__63"; }
        }

        public static string _1_6k__400
        {
            get { return "_1_6k__400"; }
        }

        public static string _1k__125_400
        {
            get { return "_1k__125_400"; }
        }

        public static string _1k__250_500
        {
            get { return "_1k__250_500"; }
        }

        public static string _200__25_63_125_400
        {
            get { return "_200__25_63_125_400"; }
        }

        public static string _20__30_mm
        {
            get { return "_20__30_mm"; }
        }

        public static string _250__63_125
        {
            get { return "_250__63_125"; }
        }

        public static string _2_5k__400
        {
            get { return "_2_5k__400"; }
        }

        public static string _2k__500_1000
        {
            get { return "_2k__500_1000"; }
        }

        public static string _40__3____35
        {
            get { return "_40__3____35"; }
        }

        public static string _4k__1000_2000
        {
            get { return "_4k__1000_2000"; }
        }

        public static string _4k__400
        {
            get { return "_4k__400"; }
        }

        public static string _500__125_250
        {
            get { return "_500__125_250"; }
        }

        public static string _500__63_125_400
        {
            get { return "_500__63_125_400"; }
        }

        public static string _50__3____4
        {
            get { return "_50__3____4"; }
        }

        public static string _60__3____48
        {
            get { return "_60__3____48"; }
        }

        public static string _70__3____56
        {
            get { return "_70__3____56"; }
        }

        public static string _80__3____64
        {
            get { return "_80__3____64"; }
        }

        public static string _8k__2000_4000
        {
            get { return "_8k__2000_4000"; }
        }

        public static string _8k__400
        {
            get { return "_8k__400"; }
        }

        public static string _90__3____72
        {
            get { return "_90__3____72"; }
        }

        public static string __0__SAPL_10V
        {
            get { return "__0__SAPL_10V"; }
        }

        public static string __3____
        {
            get { return "__3____"; }
        }

        /// <summary>
        /// Every read makes a new transparent 24x24 bitmap, so two reads never share an instance.
        /// The caller owns each bitmap it gets and disposes it. Reading inside a paint loop
        /// allocates on every call.
        /// </summary>
        public static Bitmap Both_24x24
        {
            get { return new Bitmap(24, 24); }
        }

        public static Bitmap Down_green_24x24
        {
            get { return new Bitmap(24, 24); }
        }

        public static Bitmap Ear_blue_24x24
        {
            get { return new Bitmap(24, 24); }
        }

        public static Bitmap Ear_red_24x24
        {
            get { return new Bitmap(24, 24); }
        }

        public static Bitmap Skull_simulator_blue_24x24
        {
            get { return new Bitmap(24, 24); }
        }

        public static Bitmap Skull_simulator_red_24x24
        {
            get { return new Bitmap(24, 24); }
        }

        public static Bitmap Up_green_24x24
        {
            get { return new Bitmap(24, 24); }
        }

        public static Bitmap coupler_blue_24x24
        {
            get { return new Bitmap(24, 24); }
        }

        public static Bitmap coupler_red_24x24
        {
            get { return new Bitmap(24, 24); }
        }
    }
}
