namespace ZenveNo.PrintWizard
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Base of the modules' page elements (the AUD print controls of part 007): the IPrintable
    /// members and the drawing helpers they share. The settings and session members those
    /// controls also use (ElementSettings, SessionDataList, PopulateSessions, GetData, SetData,
    /// ...) are of the AUD module's own types and come with that part, as the other half of this
    /// partial class.
    /// </summary>
    public partial class PrintElementBase : UserControl, IPrintable
    {
        private string printSettings;
        private PageElementTypeCollection pageElementTypes;
        private PageElementType printType;
        private string printName;
        private string printDisplayName;

        public PrintElementBase()
        {
            printName = string.Empty;
            printDisplayName = string.Empty;
        }

        /// <summary>
        /// Prints the display name in the middle of the element's area.
        /// </summary>
        public void Print(Graphics content, IControl control, bool designMode)
        {
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                content.DrawString(PrintDisplayName, Font, Brushes.Black, control.PrintBounds, format);
            }
        }

        public string PrintSettings
        {
            get { return printSettings; }
            set { printSettings = value; }
        }

        /// <summary>
        /// Sets the element's types and menu commands.
        /// </summary>
        public PageElementTypeCollection SetPrintTypes
        {
            set { pageElementTypes = value; }
        }

        public PageElementTypeCollection GetPrintTypes
        {
            get { return pageElementTypes; }
        }

        public PageElementType PrintType
        {
            get { return printType; }
            set { printType = value; }
        }

        public string PrintName
        {
            get { return printName; }
            set { printName = value; }
        }

        public string PrintDisplayName
        {
            get { return printDisplayName; }
            set { printDisplayName = value; }
        }

        /// <summary>
        /// Draws a one-pixel frame just inside the bounds, so the right and bottom edges are not
        /// clipped.
        /// </summary>
        public static void DrawBorder(Graphics g, Rectangle bounds)
        {
            Rectangle r = bounds;
            r.Inflate(-1, -1);
            g.DrawRectangle(Pens.Black, r);
        }

        /// <summary>
        /// The controls inside parent, at every depth, parents before their children.
        /// </summary>
        public static IEnumerable<Control> GetControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in GetControls(control))
                {
                    yield return child;
                }
            }
        }
    }
}
