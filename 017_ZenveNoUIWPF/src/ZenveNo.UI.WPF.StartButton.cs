using System;

using System.Drawing;
using System.Drawing.Design;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ZenveNo.UI.WPF.Properties;

namespace ZenveNo.UI.WPF
{
    [ToolboxBitmap(typeof(ResFinder), "ZenveNo.UI.WPF.Resources.StartButton.bmp")]
    public class StartButton : ButtonBase
    {
        #region Public Methods

        public StartButton()
        {
            // Loaded again for every instance. The pack path names the ZenveNoControlsWPF
            // assembly, so renaming it or the theme file makes the constructor throw.
            ResourceDictionary dictionary = (ResourceDictionary)Application.LoadComponent(
                                                               new Uri("/ZenveNoControlsWPF;component/Themes/StartButton.xaml",
                                                                       UriKind.Relative));
            Style style = (Style)(dictionary["StartButtonStyle"]);

            base.Style = style;
        }

        #endregion
    }
}
