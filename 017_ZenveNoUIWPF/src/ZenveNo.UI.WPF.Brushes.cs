/*
 * Builds a fixed set of WPF brushes once, when the class is first used. The colors come from a
 * project Colors set rather than WPF's own, which is why WPF's Transparent is written out in full.
 * Every brush is a public static readonly field, so all elements that use one share the same
 * instance. Gradient angles are in degrees: 90 runs top to bottom and 0 runs left to right. No
 * brush is frozen here, so changing a property on one changes it everywhere it is drawn, and each
 * brush stays bound to the thread that first touches the class.
 */
using System.Windows.Media;

namespace ZenveNo.UI.WPF
{
    public static class Brushes
    {
        #region LinearGradientBrush

        /// <summary>
        /// Two-color form: BackgroundColorLight at the top edge blends to BackgroundColorDark at
        /// the bottom, because 90 degrees points the end point straight down.
        /// </summary>
        public static readonly LinearGradientBrush BackgroundGradientBrush = new LinearGradientBrush(Colors.BackgroundColorLight,
                                                                                                     Colors.BackgroundColorDark,
                                                                                                     90d);
        /// <summary>
        /// Fades from WhiteTransparent at the top to WhiteTransparentLight by 95% of the height,
        /// then drops to fully transparent in the last 5%. On a 100 px tall element that drop
        /// happens between y = 95 and y = 100.
        /// </summary>
        public static readonly LinearGradientBrush HighLightGradientBrush = new LinearGradientBrush(new GradientStopCollection {new GradientStop(Colors.WhiteTransparent, 0d),
                                                                                                                                new GradientStop(Colors.WhiteTransparentLight, 0.95d),
                                                                                                                                new GradientStop(System.Windows.Media.Colors.Transparent, 1d)
                                                                                                                               },
                                                                                                                               90d);
        /// <summary>
        /// Mirror of HighLightGradientBrush on the same vertical axis, with each stop offset equal
        /// to 1 minus the matching one there: 0.95 becomes 0.05. The transparent strip is therefore
        /// at the top edge, and WhiteTransparent is reached at the bottom.
        /// </summary>
        public static readonly LinearGradientBrush HighLightReverseGradientBrush = new LinearGradientBrush(new GradientStopCollection {new GradientStop(System.Windows.Media.Colors.Transparent, 0d),
                                                                                                                                       new GradientStop(Colors.WhiteTransparentLight, 0.05d),
                                                                                                                                       new GradientStop(Colors.WhiteTransparent, 1d)
                                                                                                                                      },
                                                                                                                                      90d);
        /// <summary>
        /// Same stops as HighLightGradientBrush, but at 0 degrees, so the fade runs left to right
        /// and the transparent strip sits on the right edge.
        /// </summary>
        public static readonly LinearGradientBrush HighLightHorizontalGradientBrush = new LinearGradientBrush(new GradientStopCollection {new GradientStop(Colors.WhiteTransparent, 0d),
                                                                                                                                        new GradientStop(Colors.WhiteTransparentLight, 0.95d),
                                                                                                                                        new GradientStop(System.Windows.Media.Colors.Transparent, 1d)
                                                                                                                                    },
                                                                                                                                    0d);
        /// <summary>
        /// Horizontal form of the reverse highlight: the transparent strip is on the left edge, and
        /// WhiteTransparent is reached at the right.
        /// </summary>
        public static readonly LinearGradientBrush HighLightHorizontalReverseGradientBrush = new LinearGradientBrush(new GradientStopCollection {new GradientStop(System.Windows.Media.Colors.Transparent, 0d),
                                                                                                                                        new GradientStop(Colors.WhiteTransparentLight, 0.05d),
                                                                                                                                        new GradientStop(Colors.WhiteTransparent, 1d)
                                                                                                                                        },
                                                                                                                                        0d);

        #endregion

        #region Background

        /// <summary>
        /// Single-color versions of the two colors at the ends of BackgroundGradientBrush, for
        /// surfaces that must match one end of that gradient.
        /// </summary>
        public static readonly SolidColorBrush BackgroundLightBrush = new SolidColorBrush(Colors.BackgroundColorLight);
        public static readonly SolidColorBrush BackgroundDarkBrush  = new SolidColorBrush(Colors.BackgroundColorDark);

        #endregion

        #region Contentframe

        /// <summary>
        /// The content fill blends from ContentBackgroundLight at the top to ContentBackgroundDark
        /// at the bottom.
        /// </summary>
        public static readonly LinearGradientBrush ContentframeBackgroundGradientBrush = new LinearGradientBrush(Colors.ContentBackgroundLight,
                                                                                                                 Colors.ContentBackgroundDark,
                                                                                                                 90d);
        /// <summary>
        /// The border runs the other way, dark at the top and light at the bottom, which reverses
        /// the fill order above.
        /// </summary>
        public static readonly LinearGradientBrush ContentframeBorderGradientBrush = new LinearGradientBrush(Colors.ContentframeDark,
                                                                                                             Colors.ContentframeLight,
                                                                                                             90d);

        /// <summary>
        /// Single-color forms of the four frame and content colors, which match the ends of the two
        /// gradients above.
        /// </summary>
        public static readonly SolidColorBrush ContentframeLightBrush           = new SolidColorBrush(Colors.ContentframeLight);
        public static readonly SolidColorBrush ContentframeDarkBrush            = new SolidColorBrush(Colors.ContentframeDark);
        public static readonly SolidColorBrush ContentBackgroundLightBrush      = new SolidColorBrush(Colors.ContentBackgroundLight);
        public static readonly SolidColorBrush ContentBackgroundDarkBrush       = new SolidColorBrush(Colors.ContentBackgroundDark);

        #endregion

        #region SolidColorBrush

        /// <summary>
        /// Green scale from extra light to extra dark, plus a transparent green.
        /// GreenExtraDarkBrush reads Colors.GreenDarkExtra, so the two names differ in word order
        /// when searching.
        /// </summary>
        public static readonly SolidColorBrush GreenLightExtraBrush    = new SolidColorBrush(Colors.GreenLightExtra);
        public static readonly SolidColorBrush GreenLightBrush         = new SolidColorBrush(Colors.GreenLight);
        public static readonly SolidColorBrush GreenMediumBrush        = new SolidColorBrush(Colors.GreenMedium);
        public static readonly SolidColorBrush GreenDarkBrush          = new SolidColorBrush(Colors.GreenDark);
        public static readonly SolidColorBrush GreenExtraDarkBrush     = new SolidColorBrush(Colors.GreenDarkExtra);
        public static readonly SolidColorBrush GreenTransparentBrush   = new SolidColorBrush(Colors.GreenTransparent);

        /// <summary>
        /// Base and light tints have separate brushes, and only the light set has an orange entry.
        /// </summary>
        public static readonly SolidColorBrush BlueBrush               = new SolidColorBrush(Colors.Blue);
        public static readonly SolidColorBrush RedBrush                = new SolidColorBrush(Colors.Red);
        public static readonly SolidColorBrush YellowBrush             = new SolidColorBrush(Colors.Yellow);
        public static readonly SolidColorBrush GreenBrush              = new SolidColorBrush(Colors.Green);
        public static readonly SolidColorBrush LightBlueBrush          = new SolidColorBrush(Colors.LightBlue);
        public static readonly SolidColorBrush LightRedBrush           = new SolidColorBrush(Colors.LightRed);
        public static readonly SolidColorBrush LightYellowBrush        = new SolidColorBrush(Colors.LightYellow);
        public static readonly SolidColorBrush LightOrangeBrush        = new SolidColorBrush(Colors.LightOrange);
        public static readonly SolidColorBrush LightGreenBrush         = new SolidColorBrush(Colors.LightGreen);
        
        /// <summary>
        /// White overlays, shadow shades and highlight shades. Each wraps the color of the same
        /// name without the Brush suffix.
        /// </summary>
        public static readonly SolidColorBrush WhiteTransparentBrush   = new SolidColorBrush(Colors.WhiteTransparent);
        public static readonly SolidColorBrush WhiteTransparentLightBrush = new SolidColorBrush(Colors.WhiteTransparentLight);
        public static readonly SolidColorBrush WhiteDisabledBrush      = new SolidColorBrush(Colors.WhiteDisabled);
        public static readonly SolidColorBrush ShadowBrush             = new SolidColorBrush(Colors.Shadow);
        public static readonly SolidColorBrush ShadowDarkBrush         = new SolidColorBrush(Colors.ShadowDark);
        public static readonly SolidColorBrush HighlightBrush          = new SolidColorBrush(Colors.Highlight);
        public static readonly SolidColorBrush HighlightDarkBrush      = new SolidColorBrush(Colors.HighlightDark);

        /// <summary>
        /// Eight chart series brushes, numbered 1 to 8, named exactly like their colors with no
        /// Brush suffix. They are separate fields rather than an array, so choosing one by series
        /// number needs a switch or a lookup built by the caller.
        /// </summary>
        public static readonly SolidColorBrush ChartHistory1 = new SolidColorBrush(Colors.ChartHistory1);
        public static readonly SolidColorBrush ChartHistory2 = new SolidColorBrush(Colors.ChartHistory2);
        public static readonly SolidColorBrush ChartHistory3 = new SolidColorBrush(Colors.ChartHistory3);
        public static readonly SolidColorBrush ChartHistory4 = new SolidColorBrush(Colors.ChartHistory4);
        public static readonly SolidColorBrush ChartHistory5 = new SolidColorBrush(Colors.ChartHistory5);
        public static readonly SolidColorBrush ChartHistory6 = new SolidColorBrush(Colors.ChartHistory6);
        public static readonly SolidColorBrush ChartHistory7 = new SolidColorBrush(Colors.ChartHistory7);
        public static readonly SolidColorBrush ChartHistory8 = new SolidColorBrush(Colors.ChartHistory8);

        #endregion
    }
}
