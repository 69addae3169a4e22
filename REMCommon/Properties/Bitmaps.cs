using System.Drawing;

namespace REMCommon.Properties
{
    /// <summary>
    /// The REM module's picture markers (sounds of everyday speech and noise); the image files are
    /// not present, so each is a plain blank picture of the marker size (a neutral placeholder).
    /// </summary>
    public static class Bitmaps
    {
        public static Bitmap dog { get { return Blank(); } }

        public static Bitmap tree { get { return Blank(); } }

        public static Bitmap Plane { get { return Blank(); } }

        public static Bitmap truck { get { return Blank(); } }

        public static Bitmap f { get { return Blank(); } }

        public static Bitmap m { get { return Blank(); } }

        public static Bitmap s { get { return Blank(); } }

        public static Bitmap U { get { return Blank(); } }

        private static Bitmap Blank()
        {
            return new Bitmap(24, 24);
        }
    }
}
