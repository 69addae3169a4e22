using System.Windows;

namespace ZenveNo.UI.WPF
{
    /// <summary>
    /// The sample program's window: the library's StartButton on the library's background.
    /// </summary>
    public class Sample : Window
    {
        public Sample()
        {
            Title = "Sample";
            Width = 320;
            Height = 200;
            Background = Brushes.BackgroundGradientBrush;
            Content = new StartButton { Content = "Start", Width = 120, Height = 40 };
        }
    }
}
