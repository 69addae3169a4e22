namespace ZenveNo.UI.Properties
{
    using System.Drawing;

    /// <summary>
    /// The kit's images. The original pictures are not part of the project, so each one is a
    /// blank (transparent) bitmap of the size its name gives.
    /// </summary>
    public class Resources
    {
        public static Bitmap Both_33x33 { get { return Blank(33, 33); } }

        public static Bitmap Combined_33x33 { get { return Blank(33, 33); } }

        public static Bitmap Down_green_24x24 { get { return Blank(24, 24); } }

        public static Bitmap Exit_24x24 { get { return Blank(24, 24); } }

        public static Bitmap Help_24x24 { get { return Blank(24, 24); } }

        public static Bitmap Individual_33x33 { get { return Blank(33, 33); } }

        public static Bitmap Print_24x24 { get { return Blank(24, 24); } }

        public static Bitmap Save_24x24 { get { return Blank(24, 24); } }

        public static Bitmap Setup_24x24 { get { return Blank(24, 24); } }

        public static Bitmap Setup_green_32x32 { get { return Blank(32, 32); } }

        public static Bitmap Single_33x33 { get { return Blank(33, 33); } }

        public static Bitmap Single_freq_24x24 { get { return Blank(24, 24); } }

        public static Bitmap Up_green_24x24 { get { return Blank(24, 24); } }

        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height);
        }
    }
}
