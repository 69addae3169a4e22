using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ZALNERO.AUD.AUDTestUIPrint
{
    /// <summary>
    /// Renders a report text through WPF into an image of the given size and resolution: the text
    /// as a XAML element where it is one, else as plain text in a text block.
    /// </summary>
    public class XamlToImage
    {
        public XamlToImage(int height, int width, float dpiX, float dpiY, PixelFormat pixelFormat, string xaml, ref System.Drawing.Image image)
        {
            UIElement element = Parse(xaml);
            element.Measure(new Size(width, height));
            element.Arrange(new Rect(0, 0, width, height));
            RenderTargetBitmap target = new RenderTargetBitmap(width, height, dpiX, dpiY, pixelFormat);
            target.Render(element);
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(target));
            MemoryStream stream = new MemoryStream();
            encoder.Save(stream);
            stream.Position = 0;
            image = System.Drawing.Image.FromStream(stream);
        }

        private static UIElement Parse(string xaml)
        {
            string text = xaml ?? string.Empty;
            if (text.TrimStart().StartsWith("<"))
            {
                try
                {
                    return (UIElement)XamlReader.Parse(text);
                }
                catch (XamlParseException)
                {
                }
            }
            TextBlock block = new TextBlock();
            block.Text = text;
            block.TextWrapping = TextWrapping.Wrap;
            block.Foreground = Brushes.Black;
            return block;
        }
    }
}
