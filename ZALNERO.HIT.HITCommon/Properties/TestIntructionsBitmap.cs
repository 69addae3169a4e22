using System.Drawing;

namespace ZALNERO.HIT.HITCommon.Properties
{
    /// <summary>
    /// The instruction pictures of the HIT tests; the resource file is not present, so each is a blank picture.
    /// </summary>
    public static class TestIntructionsBitmap
    {
        public static Bitmap HearingAidPlacementLeft
        {
            get { return new Bitmap(32, 32); }
        }

        public static Bitmap HearingAidPlacementRight
        {
            get { return new Bitmap(32, 32); }
        }

        public static Bitmap SetCoilAndFullOnGain
        {
            get { return new Bitmap(32, 32); }
        }

        public static Bitmap SetFullOnGain
        {
            get { return new Bitmap(32, 32); }
        }

        public static Bitmap SetToCoil
        {
            get { return new Bitmap(32, 32); }
        }

        public static Bitmap SetToMicrophone
        {
            get { return new Bitmap(32, 32); }
        }
    }
}
