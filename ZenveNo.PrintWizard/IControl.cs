namespace ZenveNo.PrintWizard
{
    using System.Drawing;

    /// <summary>
    /// The place of a page element on the page it is printed on.
    /// </summary>
    public interface IControl
    {
        /// <summary>
        /// The element's area in the page's units.
        /// </summary>
        RectangleF PrintBounds { get; }

        /// <summary>
        /// The size of the area in whole units.
        /// </summary>
        Size Size { get; }
    }
}
