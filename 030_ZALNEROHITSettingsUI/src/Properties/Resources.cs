using System.Drawing;

namespace ZALNERO.HIT.SettingsUI.Properties
{
    /// <summary>
    /// The settings screens' pictures; the resource file is not present, so each is a blank picture.
    /// </summary>
    public static class Resources
    {
        public static Bitmap Icon_Items_1
        {
            get { return new Bitmap(32, 32); }
        }

        public static Bitmap Menu_Items
        {
            get { return new Bitmap(32, 32); }
        }

        public static Bitmap Protocol_Items
        {
            get { return new Bitmap(32, 32); }
        }

        public static Bitmap Round_Buttons
        {
            get { return new Bitmap(32, 32); }
        }

        public static Bitmap Session_Items
        {
            get { return new Bitmap(32, 32); }
        }

        public static Bitmap Stimuli_Items
        {
            get { return new Bitmap(32, 32); }
        }
    }
}
