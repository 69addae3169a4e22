using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZenveNo.UI.WPF
{
    /// <summary>
    /// A button that shows an icon (ImageSource) in place of text.
    /// </summary>
    public class IconButton : Button
    {
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(IconButton), new PropertyMetadata(null, OnImageSourceChanged));

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// The image replaces the whole Content, so any text is lost, and null clears the content.
        /// Stretch.None shows the image at its own pixel size.
        /// </summary>
        private static void OnImageSourceChanged(DependencyObject owner, DependencyPropertyChangedEventArgs e)
        {
            ((IconButton)owner).Content = e.NewValue == null ? null : new Image { Source = (ImageSource)e.NewValue, Stretch = Stretch.None };
        }
    }
}
