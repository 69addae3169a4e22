using System.Windows.Media;

namespace ZenveNo.UI.WPF
{
    /// <summary>
    /// The library's palette, the colours Brushes is made of. The names shared with the Windows
    /// Forms palette (ZenveNo.UI.Colors) have its values.
    /// </summary>
    public static class Colors
    {
        /// <summary>
        /// FromRgb sets alpha to 255, so these colours are fully opaque. Only the FromArgb entries
        /// below blend with what lies under them.
        /// </summary>
        public static readonly Color BackgroundColorLight   = Color.FromRgb(44, 72, 64);
        public static readonly Color BackgroundColorDark    = Color.FromRgb(16, 32, 28);

        public static readonly Color ContentBackgroundLight = Color.FromRgb(40, 60, 54);
        public static readonly Color ContentBackgroundDark  = Color.FromRgb(24, 40, 36);
        public static readonly Color ContentframeLight      = Color.FromRgb(40, 100, 80);
        public static readonly Color ContentframeDark       = Color.FromRgb(16, 56, 44);

        public static readonly Color GreenLightExtra        = Color.FromRgb(170, 230, 200);
        public static readonly Color GreenLight             = Color.FromRgb(90, 190, 140);
        public static readonly Color GreenMedium            = Color.FromRgb(0, 128, 90);
        public static readonly Color GreenDark              = Color.FromRgb(0, 84, 60);
        public static readonly Color GreenDarkExtra         = Color.FromRgb(0, 50, 36);
        /// <summary>
        /// This is GreenMedium at alpha 128 of 255, about half opaque.
        /// </summary>
        public static readonly Color GreenTransparent       = Color.FromArgb(128, 0, 128, 90);

        public static readonly Color Blue                   = Color.FromRgb(0, 90, 200);
        public static readonly Color Red                    = Color.FromRgb(210, 30, 30);
        public static readonly Color Yellow                 = Color.FromRgb(230, 200, 0);
        public static readonly Color Green                  = Color.FromRgb(0, 160, 70);
        public static readonly Color LightBlue              = Color.FromRgb(120, 170, 240);
        public static readonly Color LightRed               = Color.FromRgb(240, 130, 130);
        public static readonly Color LightYellow            = Color.FromRgb(250, 235, 130);
        public static readonly Color LightOrange            = Color.FromRgb(250, 180, 100);
        public static readonly Color LightGreen             = Color.FromRgb(140, 220, 150);

        /// <summary>
        /// White at alpha 64 is about 25% opaque; the Light variant at 32 is about 12.5%.
        /// </summary>
        public static readonly Color WhiteTransparent       = Color.FromArgb(64, 255, 255, 255);
        public static readonly Color WhiteTransparentLight  = Color.FromArgb(32, 255, 255, 255);
        /// <summary>
        /// Alpha 128 of 255 is about half opaque.
        /// </summary>
        public static readonly Color WhiteDisabled          = Color.FromArgb(128, 255, 255, 255);
        /// <summary>
        /// Black at alpha 64 is about 25% opaque; ShadowDark at 128 is about 50%.
        /// </summary>
        public static readonly Color Shadow                 = Color.FromArgb(64, 0, 0, 0);
        public static readonly Color ShadowDark             = Color.FromArgb(128, 0, 0, 0);
        public static readonly Color Highlight              = Color.FromRgb(255, 210, 60);
        public static readonly Color HighlightDark          = Color.FromRgb(200, 150, 0);

        /// <summary>
        /// The first four have the same values as Green, Blue, Red and Yellow but are separate
        /// fields, so changing one set leaves the other as it is.
        /// </summary>
        public static readonly Color ChartHistory1          = Color.FromRgb(0, 160, 70);
        public static readonly Color ChartHistory2          = Color.FromRgb(0, 90, 200);
        public static readonly Color ChartHistory3          = Color.FromRgb(210, 30, 30);
        public static readonly Color ChartHistory4          = Color.FromRgb(230, 200, 0);
        public static readonly Color ChartHistory5          = Color.FromRgb(150, 60, 190);
        public static readonly Color ChartHistory6          = Color.FromRgb(0, 170, 190);
        public static readonly Color ChartHistory7          = Color.FromRgb(240, 130, 30);
        public static readonly Color ChartHistory8          = Color.FromRgb(128, 128, 128);
    }
}
