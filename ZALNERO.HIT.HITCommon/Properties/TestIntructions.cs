using System.Drawing;

namespace ZALNERO.HIT.HITCommon.Properties
{
    /// <summary>
    /// The instruction texts of the HIT tests; the resource file is not present, so each text is its key.
    /// </summary>
    public static class TestIntructions
    {
        public static string textSetHearingAidLeft
        {
            get { return "textSetHearingAidLeft"; }
        }

        public static string textSetHearingAidRight
        {
            get { return "textSetHearingAidRight"; }
        }
    }
}
