namespace ZenveNo.PrintWizard
{
    using System.Drawing;
    using System.Xml.Serialization;

    /// <summary>
    /// One page element of a template: its kind (the element's PrintName), its area in hundredths
    /// of an inch from the page's top left corner, and its settings.
    /// </summary>
    public class TemplateElement
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public int X { get; set; }

        [XmlAttribute]
        public int Y { get; set; }

        [XmlAttribute]
        public int Width { get; set; }

        [XmlAttribute]
        public int Height { get; set; }

        /// <summary>
        /// The element's PrintSettings; empty leaves the element's defaults.
        /// </summary>
        public string Settings { get; set; }

        [XmlIgnore]
        public Rectangle Bounds
        {
            get { return new Rectangle(X, Y, Width, Height); }
        }
    }
}
