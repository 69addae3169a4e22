using System.Drawing;

namespace ZALNERO.HIT.TestUI.Properties
{
    /// <summary>
    /// The chart area's texts; the resource file is not present, so each text is its key (a neutral placeholder).
    /// </summary>
    public static class Resource
    {
        /// <summary>
        /// Each getter returns a fixed literal, never null. Repeated reads give the same string.
        /// </summary>
        public static string textChangeCurveColor
        {
            get { return "textChangeCurveColor"; }
        }

        public static string textCurveComment
        {
            get { return "textCurveComment"; }
        }

        public static string textDBGain_N_PA
        {
            get { return "textDBGain_N_PA"; }
        }

        public static string textDBSPL
        {
            get { return "textDBSPL"; }
        }

        public static string textDB_In
        {
            get { return "textDB_In"; }
        }

        public static string textDByN
        {
            get { return "textDByN"; }
        }

        public static string textDbGain
        {
            get { return "textDbGain"; }
        }

        public static string textDelete
        {
            get { return "textDelete"; }
        }

        public static string textDeleteAll
        {
            get { return "textDeleteAll"; }
        }

        public static string textGain
        {
            get { return "textGain"; }
        }

        public static string textHide
        {
            get { return "textHide"; }
        }

        public static string textHz
        {
            get { return "textHz"; }
        }

        public static string textInputOutputForDualScreen
        {
            get { return "textInputOutputForDualScreen"; }
        }

        public static string textKiloHz
        {
            get { return "textKiloHz"; }
        }

        public static string textResponseGainForDualScreen
        {
            get { return "textResponseGainForDualScreen"; }
        }
    }
}
