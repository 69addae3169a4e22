namespace ZenveNo.UI
{
    using System.Drawing;

    /// <summary>
    /// The colours of the suite's look, shared by the controls and their callers.
    /// </summary>
    public static class Colors
    {
        public static readonly Color GreenDark = Color.FromArgb(0, 84, 60);
        public static readonly Color GreenMedium = Color.FromArgb(0, 128, 90);
        public static readonly Color ContentframeDark = Color.FromArgb(16, 56, 44);
        public static readonly Color ContentBackgroundDark = Color.FromArgb(24, 40, 36);
        public static readonly Color Blue = Color.FromArgb(0, 90, 200);
        public static readonly Color Red = Color.FromArgb(210, 30, 30);
        public static readonly Color LightBlue = Color.FromArgb(120, 170, 240);
        public static readonly Color LightRed = Color.FromArgb(240, 130, 130);
    }
}
