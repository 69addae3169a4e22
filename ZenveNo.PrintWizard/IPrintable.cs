namespace ZenveNo.PrintWizard
{
    using System.Drawing;

    /// <summary>
    /// A page element the print wizard lays on a page: it prints itself into the area it is
    /// given and keeps its settings as a string the template stores.
    /// </summary>
    public interface IPrintable
    {
        /// <summary>
        /// Prints the element into control.PrintBounds of content.
        /// </summary>
        void Print(Graphics content, IControl control, bool designMode);

        /// <summary>
        /// The element's settings; assigning a stored string makes the element follow it.
        /// </summary>
        string PrintSettings { get; set; }

        /// <summary>
        /// The element's kind, by which a template names it.
        /// </summary>
        string PrintName { get; }

        string PrintDisplayName { get; }

        /// <summary>
        /// The element's type and menu commands: the first is the element itself, assigning one
        /// of the others to PrintType runs that command.
        /// </summary>
        PageElementTypeCollection GetPrintTypes { get; }

        PageElementType PrintType { get; set; }
    }
}
