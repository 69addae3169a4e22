using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace ZenveNo.PelviLio
{
    /// <summary>
    /// A text at a 3D point, drawn flat on the chart's text overlay: Update places its TextBlock
    /// where the point shows in the viewport, to the right of it, left of it or centred on it as
    /// the alignment says.
    /// </summary>
    public class TextLabel
    {
        private readonly TextBlock textBlock;

        public TextLabel(Color color, FontFamily fontFamily, HorizontalAlignment alignment)
        {
            textBlock = new TextBlock();
            textBlock.Foreground = new SolidColorBrush(color);
            textBlock.FontFamily = fontFamily;
            textBlock.HorizontalAlignment = alignment;
            Visible = true;
        }

        public string Text
        {
            get { return textBlock.Text; }
            set { textBlock.Text = value; }
        }

        public bool Visible { get; set; }

        public Point3D Position { get; set; }

        public FrameworkElement TextBlock
        {
            get { return textBlock; }
        }

        internal void SetAlignment(HorizontalAlignment alignment)
        {
            textBlock.HorizontalAlignment = alignment;
        }

        internal void Update(Chart3D chart)
        {
            Point3D point = chart.ToViewportPoint(Position);
            double left = point.X;
            if (textBlock.HorizontalAlignment == HorizontalAlignment.Right)
            {
                left -= textBlock.ActualWidth;
            }
            else if (textBlock.HorizontalAlignment == HorizontalAlignment.Center)
            {
                left -= textBlock.ActualWidth / 2;
            }
            Canvas.SetLeft(textBlock, left);
            Canvas.SetTop(textBlock, point.Y - textBlock.ActualHeight / 2);
        }
    }
}
