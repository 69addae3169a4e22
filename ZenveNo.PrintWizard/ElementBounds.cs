namespace ZenveNo.PrintWizard
{
    using System.Drawing;

    /// <summary>
    /// The area a page element is printed into.
    /// </summary>
    public class ElementBounds : IControl
    {
        public ElementBounds(RectangleF bounds)
        {
            PrintBounds = bounds;
        }

        public RectangleF PrintBounds { get; private set; }

        public Size Size
        {
            get { return Size.Truncate(PrintBounds.Size); }
        }
    }
}
